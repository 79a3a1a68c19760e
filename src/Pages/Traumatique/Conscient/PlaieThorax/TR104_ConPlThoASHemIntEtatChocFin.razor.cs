/*
 * Supplies this page's five display texts as read-only LocalizedString properties. Each one defers
 * a resource lookup by key to a lambda and substitutes empty text when the lookup returns null.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Secourisme.Resources.Languages;
using LocalizationResourceManager.Maui;
using Secourisme.Data;

namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax
{
    public partial class TR104_ConPlThoASHemIntEtatChocFin
    {
        public LocalizedString TR104_titre { get; }
        public LocalizedString TR104_precision { get; }
        public LocalizedString TR104_soustitre { get; }
        public LocalizedString TR104_boiteJauneContenu { get; }
        public LocalizedString TR104_fondBlancContenu { get; }

        /// <summary>
        /// The lambdas capture the instance and read _resourceManager only when evaluated. Nothing
        /// here dereferences it during construction, but it must be set before any text is read.
        /// </summary>
        public TR104_ConPlThoASHemIntEtatChocFin()
        {
            TR104_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
            // This is the only page-specific key. The four others are shared with TR102 and TR103.
            TR104_precision = new LocalizedString(() => _resourceManager["TR104_ConPlThoASHemIntEtatChocFin-precision"] ?? "");
            TR104_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            TR104_boiteJauneContenu = new LocalizedString(() => _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "");
            TR104_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_ConHemEtatChocFin-fondblanc-contenu"] ?? "");
        }
    }
}
