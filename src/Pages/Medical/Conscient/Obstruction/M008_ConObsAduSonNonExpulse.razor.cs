/*
 * Supplies a page's localized texts as LocalizedString properties, each wrapping a lambda that
 * looks up one resource key through _resourceManager. The constructor only builds the lambdas, and
 * they read _resourceManager only when invoked. Injected properties are set after the constructor
 * returns, so the texts can be evaluated only after injection. The title, precision and first
 * subtitle use shared keys, and the other texts use this page's own prefix.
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


public partial class M008_ConObsAduSonNonExpulse
{
    public LocalizedString M008_titre { get; }

    public LocalizedString M008_precision { get; }

    public LocalizedString M008_soustitre1 { get; }

    public LocalizedString M008_zoneblanc { get; }

    public LocalizedString M008_soustitre2 { get; }

    public LocalizedString M008_navbouton { get; }



    public M008_ConObsAduSonNonExpulse()
    {
        M008_titre = new LocalizedString(() =>
        {
            var text = _resourceManager["Commun_ConObsCorpsNonExpulse-titre"];
            // If the lookup returns null for this key, the page gets an empty string instead of
            // null.
            return (text ?? "");
        });

        M008_precision = new LocalizedString(() =>
        {
            var text = _resourceManager["Commun_ConObsCorpsNonExpulse-precision"];
            return (text ?? "");
        });

        M008_soustitre1 = new LocalizedString(() =>
        {
            var text = _resourceManager["Commun-intervention"];
            return (text ?? "");
        });

        M008_zoneblanc = new LocalizedString(() =>
        {
            var text = _resourceManager["M008_ConObsAduSonNonExpulse-zoneblanc-contenu"];
            return (text ?? "");
        });

        M008_soustitre2 = new LocalizedString(() =>
        {
            var text = _resourceManager["M008_ConObsAduSonNonExpulse-soustitre2"];
            return (text ?? "");
        });

        M008_navbouton = new LocalizedString(() =>
        {
            var text = _resourceManager["M008_ConObsAduSonNonExpulse-navbouton"];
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
    /// Set by injection after construction, so it is still null while the constructor creates the
    /// lambdas. It becomes usable once they are invoked.
    /// </summary>
    [Inject]
    ILocalizationResourceManager _resourceManager { get; set; }

    [Inject]
    NavigationManager _navigationManager { get; set; }


}
