/*
 * Renders the same heading block as TitrePage but without the language toggle: a white band and
 * container holding an h1 with the caller's ChildContent, followed by a span with nomPage that
 * Bootstrap's d-none keeps out of view. Sequence numbers start again at 0 because each component
 * has its own render tree.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Microsoft.Maui.Storage;
using Secourisme.Data;
using Secourisme.Resources.Languages;

namespace Secourisme.Components.Composants;

public class TitrePageSsLang : ComponentBase
{
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
    [Inject] IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] DBContext _context { get; set; } = default!;
    [Inject] ILocalizationResourceManager _resourceManager { get; set; } = default!;
    [Inject] NavigationManager _navigationManager { get; set; } = default!;

    [Parameter]
    public string? nomPage { get; set; }

    [Parameter]
    public RenderFragment? ChildContent { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "bg-white");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "container p-3");

        builder.OpenElement(4, "h1");
        builder.AddAttribute(5, "class", "fw-bold app-fs-2");
        builder.AddContent(6, ChildContent);
        builder.CloseElement();

        // Inserts the whitespace that separates the heading from the span in the produced markup.
        builder.AddMarkupContent(7, " ");
        builder.OpenElement(8, "span");
        builder.AddAttribute(9, "class", "app-nom-page-interne d-none");
        builder.AddContent(10, nomPage);
        builder.CloseElement();

        // Closes the container div, then the outer white div.
        builder.CloseElement();
        builder.CloseElement();
    }
}
