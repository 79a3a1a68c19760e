/*
 * Renders the caller's ChildContent inside a single div styled as a card with a bottom margin; it
 * keeps no state and handles no events.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Microsoft.Maui.Storage;
using Secourisme.Data;
using Secourisme.Resources.Languages;


namespace Secourisme.Components.Layout;

public class ZoneFondBlanc : ComponentBase
{
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
    [Inject] IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] DBContext _context { get; set; } = default!;
    [Inject] ILocalizationResourceManager _resourceManager { get; set; } = default!;
    [Inject] NavigationManager _navigationManager { get; set; } = default!;
    [Parameter]
    public RenderFragment? ChildContent { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "app-card mb-3");
        // Content goes straight into the card with no extra wrapper, so any inner padding or
        // layout must come from the card class or from the content itself.
        builder.AddContent(2, ChildContent);
        builder.CloseElement();
    }
}
