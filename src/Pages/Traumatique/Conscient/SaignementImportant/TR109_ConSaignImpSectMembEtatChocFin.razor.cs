/*
 * Supplies the text for one page: five get-only LocalizedString properties, each wrapping a
 * deferred lookup of one resource key. A lookup reads the injected resource manager only when a
 * value is requested, and it yields an empty string if the lookup returns null.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Secourisme.Components.Composants;
using Secourisme.Resources.Languages;
using Microsoft.JSInterop;
using Secourisme.Data;
using static Microsoft.AspNetCore.Components.Web.RenderMode;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Traumatique.Conscient.SaignementImportant;

public partial class TR109_ConSaignImpSectMembEtatChocFin : ComponentBase
{
    #region Injections de dépendances

    [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
    [Inject] private IJSRuntime JSRuntime { get; set; }
    [Inject] private DBContext _context { get; set; }
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] private NavigationManager _navigationManager { get; set; }

    #endregion

    #region Variables en cache

    public LocalizedString TR109_titre { get; }

    public LocalizedString TR109_precision { get; }

    public LocalizedString TR109_soustitre { get; }

    public LocalizedString TR109_boiteJauneContenu { get; }

    public LocalizedString TR109_fondBlancContenu { get; }

    #endregion

    /// <summary>
    /// Only the lambdas are created here, since the injected resource manager is still null during
    /// construction. Only the precision key is specific to this page by name. The other four use
    /// "Commun-" keys, and the title and subtitle keys are also read by TR008 and TR026.
    /// </summary>
    public TR109_ConSaignImpSectMembEtatChocFin()
    {
        #region Variables localisées

        TR109_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        TR109_precision = new LocalizedString(() => _resourceManager["TR109_ConSaignImpSectMembEtatChocFin-precision"] ?? "");
        TR109_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        // Both the yellow box and the white background take shared "Commun-" entries. TR008 and
        // TR026, by contrast, draw their white-background text from their own keys.
        TR109_boiteJauneContenu = new LocalizedString(() => _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "");
        TR109_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun-HemSecMemEtatChocFin-fondblanc-contenu"] ?? "");

        #endregion
    }
}
