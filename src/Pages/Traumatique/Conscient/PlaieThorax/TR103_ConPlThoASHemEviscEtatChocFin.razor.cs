/*
 * Supplies this page's five display texts, each a LocalizedString whose lambda looks up a resource
 * key on every read. The text therefore comes from whatever _resourceManager returns at that
 * moment, and a key that returns null becomes empty text.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Secourisme.Resources.Languages;
using LocalizationResourceManager.Maui;
using Secourisme.Data;

namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax
{
    public partial class TR103_ConPlThoASHemEviscEtatChocFin
    {
        public LocalizedString TR103_titre { get; }
        public LocalizedString TR103_precision { get; }
        public LocalizedString TR103_soustitre { get; }
        public LocalizedString TR103_boiteJauneContenu { get; }
        public LocalizedString TR103_fondBlancContenu { get; }

        public TR103_ConPlThoASHemEviscEtatChocFin()
        {
            TR103_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
            // This is the one key that differs from TR102 and TR104. The title, subtitle,
            // yellow-box and white-background keys are shared across those pages.
            TR103_precision = new LocalizedString(() => _resourceManager["TR103_ConPlThoASHemEviscEtatChocFin-precision"] ?? "");
            TR103_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            TR103_boiteJauneContenu = new LocalizedString(() => _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "");
            TR103_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_ConHemEtatChocFin-fondblanc-contenu"] ?? "");
        }
    }
}
