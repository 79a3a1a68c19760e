/*
 * Builds this page's texts as strings that are read from the resource manager only when they are
 * needed. The title, subtitle, navigation block title and button use the same shared keys as the
 * TR098 page. The white-background content also comes from a shared "Commun" key. Only the
 * precision text is read from a key named for this page.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Traumatique.Conscient.SaignementImportant;

public partial class TR099_ConSaignImpASHemEvisc
{
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
    [Inject] private Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; }
    [Inject] DBContext _context { get; set; }
    /// <summary>
    /// This property is injected after construction, which is why every string below holds a lambda
    /// that reads it later. Reading it inside the constructor body would find it still null.
    /// </summary>
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] private NavigationManager _navigationManager { get; set; }
    //id Locale Resources.Languages.Recherche

    public LocalizedString TR099_titre { get; }
    public LocalizedString TR099_precision { get; }
    public LocalizedString TR099_soustitre { get; }
    public LocalizedString TR099_fondBlancContenu { get; }
    public LocalizedString TR099_navBlocTitre { get; }
    public LocalizedString TR099_navBouton { get; }

    public TR099_ConSaignImpASHemEvisc()
    {
        TR099_titre = new LocalizedString(() => { return _resourceManager["Commun-trau-con-diffAbc"] ?? ""; });
        // This is the only lookup specific to this page. A missing or null resource ends as an
        // empty string through the ?? operator.
        TR099_precision = new LocalizedString(() => { return _resourceManager["TR099_ConSaignImpASHemEvisc-precision"] ?? ""; });
        TR099_soustitre = new LocalizedString(() => { return _resourceManager["Commun-intervention"] ?? ""; });
        TR099_fondBlancContenu = new LocalizedString(() => { return _resourceManager["Commun-PlaieAbdomenEvisceration-fondblanc-contenu"] ?? ""; });
        TR099_navBlocTitre = new LocalizedString(() => { return _resourceManager["Commun-PersonnePresenteSignesSymptomesEtatChoc-titre"] ?? ""; });
        TR099_navBouton = new LocalizedString(() => { return _resourceManager["Commun-oui"] ?? ""; });
    }
}
