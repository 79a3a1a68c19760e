/*
 * Exposes the texts of a yes/no question page as LocalizedString properties, each a lambda that
 * fetches one key from _resourceManager when it is evaluated. Injected properties are filled only
 * after construction. For that reason the constructor does not read _resourceManager itself and
 * only captures it inside the lambdas. The subtitle reuses the shared intervention key, and the
 * two answer labels reuse the shared yes and no keys.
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


public partial class M009_ConObsAduSansSon
{
    public LocalizedString M009_titre { get; }

    public LocalizedString M009_precision { get; }

    public LocalizedString M009_soustitre { get; }

    public LocalizedString M009_zoneblanc { get; }

    public LocalizedString M009_question { get; }

    public LocalizedString M009_navreponse1 { get; }

    public LocalizedString M009_navreponse2 { get; }

    public M009_ConObsAduSansSon()
    {
        M009_titre = new LocalizedString(() =>
        {
            var text = _resourceManager["M009_ConObsAduSansSon-titre"];
            // A null result for an unknown key becomes an empty string, so the page never shows
            // null.
            return (text ?? "");
        });

        M009_precision = new LocalizedString(() =>
        {
            var text = _resourceManager["M009_ConObsAduSansSon-precision"];
            return (text ?? "");
        });

        M009_soustitre = new LocalizedString(() =>
        {
            var text = _resourceManager["Commun-intervention"];
            return (text ?? "");
        });

        M009_zoneblanc = new LocalizedString(() =>
        {
            var text = _resourceManager["M009_ConObsAduSansSon-zoneblanc-contenu"];
            return (text ?? "");
        });

        M009_question = new LocalizedString(() =>
        {
            var text = _resourceManager["M009_ConObsAduSansSon-question"];
            return (text ?? "");
        });

        M009_navreponse1 = new LocalizedString(() =>
        {
            // The yes label comes from a shared key, so any page that uses Commun-oui shows the
            // same wording.
            var text = _resourceManager["Commun-oui"];
            return (text ?? "");
        });

        M009_navreponse2 = new LocalizedString(() =>
        {
            var text = _resourceManager["Commun-non"];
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
    /// Every lambda in the constructor reads this property. It is assigned only after the
    /// constructor has finished.
    /// </summary>
    [Inject]
    ILocalizationResourceManager _resourceManager { get; set; }

    [Inject]
    NavigationManager _navigationManager { get; set; }


}
