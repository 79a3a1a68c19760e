/*
 * Supplies the localized text for one protocol page. Every property is get-only and is set once in
 * the constructor to a LocalizedString built from a lambda. That lambda looks its key up in
 * _resourceManager each time the value is read, so the wording is fetched by key and never stored.
 * Keys starting with "Commun-" are shared with other protocol pages, while keys starting with
 * "P060_DoulThor-" belong to this page alone. A missing key gives an empty string, except for the
 * bold subtitle.
 */
using LocalizationResourceManager.Maui;

namespace Secourisme.Components.Pages.Protocole
{
    public partial class P060_DoulThor
    {
        // Titre de la page
        public LocalizedString P060_titre { get; }

        // Protocoles - Urgence médicale
        public LocalizedString P060_protoc { get; }

        // Signes et symptômes
        public LocalizedString P060_sstitre_sign_sym { get; }

        /// <summary>
        /// Holds the body text shown under the bold "signs and symptoms" subtitle declared just
        /// above.
        /// </summary>
        public LocalizedString P060_sign_sym { get; }

        // Intervention
        public LocalizedString P060_interv1 { get; }

        // Interventions liste
        public LocalizedString P060_intervL { get; }

        public LocalizedString P060_interv2 { get; }

        public LocalizedString P060_interv3 { get; }

        public LocalizedString P060_interv4 { get; }

        public LocalizedString P060_interv5 { get; }

        public LocalizedString P060_interv6 { get; }

        public LocalizedString P060_interv7 { get; }

        public LocalizedString P060_interv8 { get; }

        public LocalizedString P060_interv9 { get; }

        // Précisions
        public LocalizedString P060_precision_mot { get; }
        public LocalizedString P060_precision_texte { get; }

        // Images
        private LocalizedString accessibilite_texte_Securite { get; }
        /// <summary>
        /// These alternative texts for images are private, so only code in this partial class can
        /// read them.
        /// </summary>
        private LocalizedString accessibilite_texte_Gants { get; }

        /// <summary>
        /// Constructeur
        /// </summary>
        public P060_DoulThor()
        {
            //TITRE
            P060_titre = new LocalizedString(() => _resourceManager["P060_DoulThor-titre"] ?? "");
            // Unlike the other page texts, the category label comes from the shared
            // "Commun-protoc-med" key, so editing that entry also changes every other page that
            // reads it.
            P060_protoc = new LocalizedString(() => _resourceManager["Commun-protoc-med"] ?? "");
            // This lookup has no ?? fallback. If the key is missing, C# concatenation treats the
            // null as empty, so the value becomes "<b></b>" rather than an empty string. The bold
            // tags are part of the value itself.
            P060_sstitre_sign_sym = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            P060_sign_sym = new LocalizedString(() => _resourceManager["P060_DoulThor-sign-symp"] ?? "");

            P060_interv1 = new LocalizedString(() => _resourceManager["P060_DoulThor-interv1"] ?? "");
            // intervL is assigned between interv1 and interv2, matching where it sits among the
            // declarations.
            P060_intervL = new LocalizedString(() => _resourceManager["P060_DoulThor-intervL"] ?? "");
            P060_interv2 = new LocalizedString(() => _resourceManager["P060_DoulThor-interv2"] ?? "");
            P060_interv3 = new LocalizedString(() => _resourceManager["P060_DoulThor-interv3"] ?? "");
            P060_interv4 = new LocalizedString(() => _resourceManager["P060_DoulThor-interv4"] ?? "");
            P060_interv5 = new LocalizedString(() => _resourceManager["P060_DoulThor-interv5"] ?? "");
            P060_interv6 = new LocalizedString(() => _resourceManager["P060_DoulThor-interv6"] ?? "");
            P060_interv7 = new LocalizedString(() => _resourceManager["P060_DoulThor-interv7"] ?? "");
            P060_interv8 = new LocalizedString(() => _resourceManager["P060_DoulThor-interv8"] ?? "");
            P060_interv9 = new LocalizedString(() => _resourceManager["P060_DoulThor-interv9"] ?? "");
            // The note label comes from the shared "Commun-note" key, while the note text on the
            // next line is specific to this page.
            P060_precision_mot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            P060_precision_texte = new LocalizedString(() => _resourceManager["P060_DoulThor-precision-texte"] ?? "");

            // Images
            accessibilite_texte_Securite = new LocalizedString(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
            accessibilite_texte_Gants = new LocalizedString(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
        }
    }
}
