/*
 * Supplies the text shown by this page as localized strings that are filled in later. The
 * constructor stores one lookup per property and does not read any resource yet. Each lookup asks
 * the injected resource manager for its key only when the string is evaluated. Only the precision
 * text has a key of its own; the other five use shared "Commun" keys.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Traumatique.Conscient.SaignementImportant;

public partial class TR098_ConSaignImpASHemPlaiThor
{
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
    [Inject] private Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; }
    [Inject] DBContext _context { get; set; }
    /// <summary>
    /// Blazor sets this injected property after the constructor has run, so it is still null while
    /// the lambdas below are created. It may only be used once the strings are evaluated during
    /// rendering.
    /// </summary>
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] private NavigationManager _navigationManager { get; set; }
    //id Locale Resources.Languages.Recherche

    public LocalizedString TR098_titre { get; }
    public LocalizedString TR098_precision1 { get; }
    public LocalizedString TR098_soustitre { get; }
    public LocalizedString TR098_fondBlancContenu { get; }
    public LocalizedString TR098_navBlocTitre { get; }
    public LocalizedString TR098_navBouton1 { get; }

    public TR098_ConSaignImpASHemPlaiThor()
    {
        // If the resource manager returns null for a key, the ?? operator gives an empty string
        // instead. The page then shows a blank text rather than passing on a null.
        TR098_titre = new LocalizedString(() => { return _resourceManager["Commun-trau-con-diffAbc"] ?? ""; });
        TR098_precision1 = new LocalizedString(() => { return _resourceManager["TR098_ConSaignImpASHemPlaiThor-precision1"] ?? ""; });
        TR098_soustitre = new LocalizedString(() => { return _resourceManager["Commun-intervention"] ?? ""; });
        TR098_fondBlancContenu = new LocalizedString(() => { return _resourceManager["Commun_ConASHemPlaiThor-fondblanc-contenu"] ?? ""; });
        TR098_navBlocTitre = new LocalizedString(() => { return _resourceManager["Commun-PersonnePresenteSignesSymptomesEtatChoc-titre"] ?? ""; });
        TR098_navBouton1 = new LocalizedString(() => { return _resourceManager["Commun-oui"] ?? ""; });
    }
}
