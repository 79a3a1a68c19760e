/*
 * Supplies the text for one page: seven get-only LocalizedString properties, each built in the
 * constructor around a lookup of one resource key. The lookups are deferred lambdas, so they read
 * the injected resource manager only when the markup asks for a value, which happens after
 * injection.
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

namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax;

public partial class TR008_ConPlaieThorax : ComponentBase
{
    #region Injections de dépendances

    [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
    [Inject] private IJSRuntime JSRuntime { get; set; }
    [Inject] private DBContext _context { get; set; }
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] private NavigationManager _navigationManager { get; set; }

    #endregion

    #region Variables en cache

    public LocalizedString TR008_titre { get; }

    public LocalizedString TR008_precision { get; }

    public LocalizedString TR008_soustitre { get; }

    public LocalizedString TR008_fondBlancContenu { get; }

    public LocalizedString TR008_boiteJauneContenu { get; }

    public LocalizedString TR008_question { get; }

    public LocalizedString TR008_reponse { get; }

    #endregion

    /// <summary>
    /// This constructor only wraps lookups and performs none. Blazor sets the [Inject] properties
    /// after the constructor returns, so reading _resourceManager here directly would find null.
    /// Each lambda falls back to an empty string when the lookup yields null.
    /// </summary>
    public TR008_ConPlaieThorax()
    {
        #region Variables localisées

        // The title and subtitle keys are the same ones TR026 and TR109 read, so editing those
        // resource entries changes all three pages.
        TR008_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        TR008_precision = new LocalizedString(() => _resourceManager["TR008_ConPlaieThorax-precision"] ?? "");
        TR008_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR008_fondBlancContenu = new LocalizedString(() => _resourceManager["TR008_ConPlaieThorax-fondblanc-contenu"] ?? "");
        TR008_boiteJauneContenu = new LocalizedString(() => _resourceManager["TR008_ConPlaieThorax-boitejaune-contenu"] ?? "");
        TR008_question = new LocalizedString(() => _resourceManager["TR008_ConPlaieThorax-question"] ?? "");
        TR008_reponse = new LocalizedString(() => _resourceManager["Commun-continuer"] ?? "");

        #endregion
    }
}
