/*
 * Builds the localized strings for one protocol page, one LocalizedString per section. Each is set
 * in the constructor and rereads its key from _resourceManager whenever its value is requested.
 * Missing keys fall back to an empty string, except for the bold subtitle, which wraps whatever
 * the lookup returns.
 */
using LocalizationResourceManager.Maui;

namespace Secourisme.Components.Pages.Protocole
{
    public partial class P070_Hypoth
    {
        // Titre de la page
        public LocalizedString P070_titre { get; }

        public LocalizedString P070_protoc { get; }

        // Signes et symptômes
        public LocalizedString P070_sstitre_sign_sym { get; }
        public LocalizedString P070_contenu_sign_sym { get; }

        // Précisions
        public LocalizedString P070_precision_mot { get; }
        public LocalizedString P070_precision_texte { get; }

        // Intervention
        public LocalizedString P070_interv1 { get; }
        public LocalizedString P070_intervL { get; }
        public LocalizedString P070_interv2 { get; }

        // Images
        private LocalizedString accessibilite_texte_Securite { get; }
        private LocalizedString accessibilite_texte_Gants { get; }

        /// <summary>
        /// Constructeur
        /// </summary>
        public P070_Hypoth()
        {
            //TITRE
            P070_titre = new LocalizedString(() => _resourceManager["P070_Hypoth-titre"] ?? "");
            // The category label here uses a page-specific key, whereas P060_DoulThor reads the
            // shared "Commun-protoc-med" entry.
            P070_protoc = new LocalizedString(() => _resourceManager["P070_Hypoth-protoc"] ?? "");

            // A missing key yields "<b></b>" because C# concatenates a null as empty text, and
            // this lookup has no ?? fallback.
            P070_sstitre_sign_sym = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            P070_contenu_sign_sym = new LocalizedString(() => _resourceManager["P070_Hypoth-sign-symp"] ?? "");

            // The shared "Commun-note" label pairs with this page's own note text on the following
            // line.
            P070_precision_mot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            P070_precision_texte = new LocalizedString(() => _resourceManager["P070_Hypoth-precision-texte"] ?? "");

            P070_interv1 = new LocalizedString(() => _resourceManager["P070_Hypoth-interv1"] ?? "");

            // intervL is assigned between interv1 and interv2, matching its place among the
            // declarations.
            P070_intervL = new LocalizedString(() => _resourceManager["P070_Hypoth-intervL"] ?? "");
            P070_interv2 = new LocalizedString(() => _resourceManager["P070_Hypoth-interv2"] ?? "");

            // Images
            accessibilite_texte_Securite = new LocalizedString(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
            accessibilite_texte_Gants = new LocalizedString(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
        }
    }
}
