/*
 * Holds a page's localized texts as LocalizedString properties whose lambdas each look up one
 * resource key via _resourceManager when evaluated, not when built. The lambdas reach the manager
 * through this, so they see the instance that injection sets after the constructor returns. Title
 * and precision use the Commun_ConObsCorpsNonExpulse keys that M008_ConObsAduSonNonExpulse also
 * uses. The content, second subtitle and button label use this page's own prefix.
 */
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Resources.Languages;
using Secourisme.Data;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Medical.Conscient.Obstruction;


public partial class M010_ConObsAduSSonNonExpulse
{
    public LocalizedString M010_titre { get; }

    public LocalizedString M010_precision { get; }

    public LocalizedString M010_soustitre { get; }

    public LocalizedString M010_zoneblanc { get; }

    public LocalizedString M010_soustitre2 { get; }

    public LocalizedString M010_navbouton { get; }

    public M010_ConObsAduSSonNonExpulse()
    {
        M010_titre = new LocalizedString(() =>
        {
            // This is the same key as the M008_ConObsAduSonNonExpulse title, so editing that
            // resource text changes both pages.
            var text = _resourceManager["Commun_ConObsCorpsNonExpulse-titre"];
            // A missing key yields an empty string here rather than null.
            return (text ?? "");
        });

        M010_precision = new LocalizedString(() =>
        {
            var text = _resourceManager["Commun_ConObsCorpsNonExpulse-precision"];
            return (text ?? "");
        });

        M010_soustitre = new LocalizedString(() =>
        {
            var text = _resourceManager["Commun-intervention"];
            return (text ?? "");
        });

        M010_zoneblanc = new LocalizedString(() =>
        {
            var text = _resourceManager["M010_ConObsAduSSonNonExpulse-zoneblanc-contenu"];
            return (text ?? "");
        });

        M010_soustitre2 = new LocalizedString(() =>
        {
            var text = _resourceManager["M010_ConObsAduSSonNonExpulse-soustitre2"];
            return (text ?? "");
        });

        M010_navbouton = new LocalizedString(() =>
        {
            var text = _resourceManager["M010_ConObsAduSSonNonExpulse-navbouton"];
            return (text ?? "");
        });

    }

    [Inject]
    IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

    [Inject]
    IJSRuntime JSRuntime { get; set; }

    [Inject]
    DBContext _context { get; set; }

    /// <summary>
    /// Injected after construction, so the constructor's lambdas must not be invoked before this
    /// property is set.
    /// </summary>
    [Inject]
    ILocalizationResourceManager _resourceManager { get; set; }

    [Inject]
    NavigationManager _navigationManager { get; set; }


}
