/*
 * Supplies the display texts of a page as localized strings. The constructor binds each get-only
 * property to a lambda that looks up one resource key in _resourceManager. The lambdas are stored
 * and not run here, so each text is read when the page asks for it and follows the current
 * language. Most keys begin with "Commun" and are shared with other pages; only precision1 uses a
 * key of its own.
 */
using LocalizationResourceManager.Maui;
using System.Resources;

namespace Secourisme.Components.Pages.Traumatique.Conscient.SaignementImportant
{
    public partial class TR027_ConSaignImpSectMemb
    {
        public LocalizedString TR027_titre { get; }

        public LocalizedString TR027_precision1 { get; }

        public LocalizedString TR027_soustitre { get; }

        public LocalizedString TR027_fondBlanc1Contenu { get; }

        public LocalizedString TR027_boiteJauneContenu { get; }

        public LocalizedString TR027_navBloc1Titre { get; }

        public LocalizedString TR027_navBouton1 { get; }

        public LocalizedString TR027_fondBlanc2Contenu { get; }

        public LocalizedString TR027_precisionMot { get; }

        public LocalizedString TR027_precision2Texte { get; }

        public LocalizedString TR027_fondBlanc3Contenu { get; }

        public LocalizedString TR027_navBloc2Titre { get; }

        public LocalizedString TR027_navBouton2 { get; }

        /// <summary>
        /// Each of the thirteen properties is get-only, so this constructor is the only place it is
        /// assigned; it builds the wrappers but performs no resource lookup yet.
        /// </summary>
        public TR027_ConSaignImpSectMemb()
        {
            // The ?? "" turns a null lookup, such as a key absent from the resources, into an
            // empty string, so the page gets blank text instead of null.
            TR027_titre = new LocalizedString(() =>
            {
                return _resourceManager["Commun-trau-con-diffAbc"] ?? "";
            });

            TR027_precision1 = new LocalizedString(() =>
            {
                return _resourceManager["TR027_ConSaignImpSectMemb-precision1"] ?? "";
            });

            TR027_soustitre = new LocalizedString(() =>
            {
                return _resourceManager["Commun-intervention"] ?? "";
            });

            TR027_fondBlanc1Contenu = new LocalizedString(() =>
            {
                return _resourceManager["Commun-HemSectMembr-fondblanc1-contenu"] ?? "";
            });

            TR027_boiteJauneContenu = new LocalizedString(() =>
            {
                return _resourceManager["Commun-HemSectMembr-boitejaune-contenu"] ?? "";
            });

            TR027_navBloc1Titre = new LocalizedString(() =>
            {
                return _resourceManager["Commun-HemSectMembr-navbloc1-titre"] ?? "";
            });

            // Both navigation buttons read the same "Commun-oui" key, so they always show
            // identical labels, and editing that resource changes both of them.
            TR027_navBouton1 = new LocalizedString(() =>
            {
                return _resourceManager["Commun-oui"] ?? "";
            });

            TR027_fondBlanc2Contenu = new LocalizedString(() =>
            {
                return _resourceManager["Commun-HemSectMembr-fondblanc2-contenu"] ?? "";
            });

            // The note's label word and its body are separate properties with separate keys;
            // "Commun-note" supplies only the label, and precision2Texte holds the text.
            TR027_precisionMot = new LocalizedString(() =>
            {
                return _resourceManager["Commun-note"] ?? "";
            });

            TR027_precision2Texte = new LocalizedString(() =>
            {
                return _resourceManager["Commun-HemSectMembr-precision2-texte"] ?? "";
            });

            TR027_fondBlanc3Contenu = new LocalizedString(() =>
            {
                return _resourceManager["Commun-HemSectMembr-fondblanc3-contenu"] ?? "";
            });

            TR027_navBloc2Titre = new LocalizedString(() =>
            {
                return _resourceManager["Commun-HemSectMembr-navbloc2-titre"] ?? "";
            });

            TR027_navBouton2 = new LocalizedString(() =>
            {
                return _resourceManager["Commun-oui"] ?? "";
            });
        }
    }
}
