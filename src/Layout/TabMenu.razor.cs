/*
 * Renders a fixed bottom footer bar as one static markup block with three icon links: emergency,
 * index and search. The output is identical on every render.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Microsoft.Maui.Storage;
using Secourisme.Components.Composants;
using Secourisme.Data;
using Secourisme.Resources.Languages;

namespace Secourisme.Components.Layout;

public class TabMenu : ComponentBase
{
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
    [Inject] IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] DBContext _context { get; set; } = default!;
    [Inject] ILocalizationResourceManager _resourceManager { get; set; } = default!;
    [Inject] NavigationManager _navigationManager { get; set; } = default!;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The links have no text, so each aria-label gives screen readers a name; the middle link
        // also carries app-footer-nav-bordures. Here the search link uses a plain href, unlike the
        // menu's search entry, which forces a full reload.
        builder.AddMarkupContent(0,
            "<footer><div class=\"fixed-bottom bg-dark border-top border-white border-1\"><div class=\"container\"><nav>" +
            "<ul class=\"nav d-flex justify-content-center py-2\">" +
            "<li class=\"nav-item flex-fill\"><a href=\"C005_Urg\" class=\"d-block m-auto app-icone-telephone-plus-blanc\" aria-label=\"Urgence\"></a></li> " +
            "<li class=\"nav-item flex-fill app-footer-nav-bordures\"><a href=\"C001_Index\" class=\"d-block m-auto app-icone-maison-blanc\" aria-label=\"Index\"></a></li> " +
            "<li class=\"nav-item flex-fill\"><a href=\"H002_Recherche\" class=\"d-block m-auto app-icone-loupe-blanc\" aria-label=\"Recherche\"></a></li>" +
            "</ul></nav></div></div></footer>");
    }
}
