/*
 * Provides the localized text for another protocol page. Unlike the two neighbouring pages, it has
 * a single intervention string instead of a numbered series. Each property is set once in the
 * constructor to a LocalizedString whose lambda looks its key up in _resourceManager every time
 * the text is read.
 */
using LocalizationResourceManager.Maui;

namespace Secourisme.Components.Pages.Protocole
{
    public partial class P081_IntoxMilTrav
    {
        // Titre de la page
        public LocalizedString P081_titre { get; }

        public LocalizedString P081_protoc { get; }

        // Signes et symptômes
        public LocalizedString P081_sstitre_sign_sym { get; }
        public LocalizedString P081_contenu_sign_sym { get; }

        // Précisions
        public LocalizedString P081_precision_mot { get; }
        public LocalizedString P081_precision_texte { get; }

        // Intervention
        public LocalizedString P081_interv { get; }

        // Images
        private LocalizedString accessibilite_texte_Securite { get; }
        private LocalizedString accessibilite_texte_Gants { get; }

        /// <summary>
        /// Constructeur
        /// </summary>
        public P081_IntoxMilTrav()
        {
            //TITRE
            P081_titre = new LocalizedString(() => _resourceManager["P081_IntoxMilTrav-titre"] ?? "");
            P081_protoc = new LocalizedString(() => _resourceManager["P081_IntoxMilTrav-protoc"] ?? "");

            // With no ?? fallback, a missing key produces "<b></b>", since null concatenates as
            // empty text.
            P081_sstitre_sign_sym = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            P081_contenu_sign_sym = new LocalizedString(() => _resourceManager["P081_IntoxMilTrav-sign-symp"] ?? "");

            // One key holds the whole intervention section for this page.
            P081_interv = new LocalizedString(() => _resourceManager["P081_IntoxMilTrav-interv"] ?? "");

            P081_precision_mot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            P081_precision_texte = new LocalizedString(() => _resourceManager["P081_IntoxMilTrav-precision-texte"] ?? "");

            // Images
            accessibilite_texte_Securite = new LocalizedString(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
            // The image alt-text keys carry no page prefix, so all three protocol pages read the
            // same entries.
            accessibilite_texte_Gants = new LocalizedString(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
        }
    }
}
