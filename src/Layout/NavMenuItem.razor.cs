/*
 * Renders one menu list item whose body is a NavLink. The link target and text come from the Href
 * and Nom parameters, and NavLink adds its active class when the current address matches.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Microsoft.Maui.Storage;
using Secourisme.Components.Composants;
using Secourisme.Data;
using Secourisme.Resources.Languages;

namespace Secourisme.Components.Layout;

/// <summary>
/// One menu entry that wraps NavLink. Nom is the visible text. Href is passed to the NavLink
/// as the link target.
/// </summary>
public class NavMenuItem : ComponentBase
{
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
    [Inject] IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] DBContext _context { get; set; } = default!;
    [Inject] ILocalizationResourceManager _resourceManager { get; set; } = default!;
    [Inject] NavigationManager _navigationManager { get; set; } = default!;

    [Parameter] public string Nom { get; set; } = default!;

    [Parameter] public string Href { get; set; } = default!;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "li");
        builder.AddAttribute(1, "class", "nav-item my-1");
        builder.OpenComponent<NavLink>(2);
        // NavLink does not declare class or href as parameters, so they fall into its captured
        // unmatched attributes and are written onto the rendered anchor.
        builder.AddComponentParameter(3, "class", "nav-link px-2");
        // ChildContent is an inline fragment, so Nom is read each time NavLink renders its
        // content; sequence 5 belongs to that inner fragment.
        builder.AddComponentParameter(4, "ChildContent", (RenderFragment)(contenu => contenu.AddContent(5, Nom)));
        builder.AddComponentParameter(6, "href", Href);
        builder.CloseComponent();
        builder.CloseElement();
    }

    private async void NavTo(string next)
    {
        _navigationManager.NavigateTo(Href, forceLoad: true);
    }
}
