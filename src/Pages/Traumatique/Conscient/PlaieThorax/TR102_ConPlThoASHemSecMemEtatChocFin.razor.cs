/*
 * Supplies this page's five display texts as read-only properties. Each property wraps a keyed
 * resource lookup in a lambda, so _resourceManager is read only when the text is requested, not
 * when the page is constructed. A key that returns null yields empty text.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Secourisme.Resources.Languages;
using LocalizationResourceManager.Maui;
using Secourisme.Data;

namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax
{
    public partial class TR102_ConPlThoASHemSecMemEtatChocFin
    {
        public LocalizedString TR102_titre { get; }
        public LocalizedString TR102_precision { get; }
        public LocalizedString TR102_soustitre { get; }
        public LocalizedString TR102_boiteJauneContenu { get; }
        public LocalizedString TR102_fondBlancContenu { get; }

        public TR102_ConPlThoASHemSecMemEtatChocFin()
        {
            TR102_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
            // Only this key is specific to the page. The other four keys are the same ones TR103
            // and TR104 use, so editing those entries changes all three pages.
            TR102_precision = new LocalizedString(() => _resourceManager["TR102_ConPlThoASHemSecMemEtatChocFin-precision"] ?? "");
            TR102_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            TR102_boiteJauneContenu = new LocalizedString(() => _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "");
            TR102_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_ConHemEtatChocFin-fondblanc-contenu"] ?? "");
        }
    }
}
