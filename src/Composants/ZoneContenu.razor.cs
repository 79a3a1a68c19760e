/*
 * Wraps the caller's ChildContent in a padded Bootstrap container, with an inner div adding top
 * and large bottom spacing; no state or events are involved.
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

public class ZoneContenu : ComponentBase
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
        // The outer div sets the page width and side padding, and the inner div sets the vertical
        // spacing, so the two bottom paddings stack (pb-5 on both).
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "container px-3 pb-5");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "pt-4 pb-5");
        builder.AddContent(4, ChildContent);
        builder.CloseElement();
        builder.CloseElement();
    }
}
