/*
 * Builds this page's five texts the same way: each get-only property wraps a lambda that reads a
 * key from _resourceManager, with an empty string when the lookup gives null. The title and
 * subtitle keys match those in TR027, so both pages show the same heading text.
 */
using LocalizationResourceManager.Maui;
using System.Resources;

namespace Secourisme.Components.Pages.Traumatique.Conscient.SaignementImportant
{
    public partial class TR028_ConSaignImpEtatChocFin
    {
        public LocalizedString TR028_titre { get; }

        public LocalizedString TR028_precision { get; }

        public LocalizedString TR028_soustitre { get; }

        public LocalizedString TR028_boiteJauneContenu { get; }

        public LocalizedString TR028_fondBlancContenu { get; }

        public TR028_ConSaignImpEtatChocFin()
        {
            TR028_titre = new LocalizedString(() =>
            {
                return _resourceManager["Commun-trau-con-diffAbc"] ?? "";
            });

            TR028_precision = new LocalizedString(() =>
            {
                return _resourceManager["TR028_ConSaignImpEtatChocFin-precision"] ?? "";
            });

            TR028_soustitre = new LocalizedString(() =>
            {
                return _resourceManager["Commun-intervention"] ?? "";
            });

            TR028_boiteJauneContenu = new LocalizedString(() =>
            {
                return _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "";
            });

            TR028_fondBlancContenu = new LocalizedString(() =>
            {
                // This key joins "Commun" with an underscore, not the hyphen the other keys use;
                // the resource name must match that spelling exactly or the text comes out empty.
                return _resourceManager["Commun_ConHemEtatChocFin-fondblanc-contenu"] ?? "";
            });
        }
    }
}
