/*
 * Renders one li holding a bold link to Href, with Texte inserted as raw HTML. It is meant for use
 * inside a list such as the ul that NavReponseBloc builds around its ChildContent. Rouge wraps the
 * text in a text-danger span. Modale adds a button after the link that opens a Bootstrap modal
 * whose id is IdModale.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Secourisme.Components.Composants;

public class NavReponse : ComponentBase
{
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
    [Inject] IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] DBContext _context { get; set; } = default!;
    [Inject] ILocalizationResourceManager _resourceManager { get; set; } = default!; 
    [Inject] NavigationManager _navigationManager { get; set; } = default!; 

    [Parameter]
    public TypeNavReponse Type { get; set; } = TypeNavReponse.Base;
    [Parameter]
    public string? Texte { get; set; }
    /// <summary>
    /// When this is null, Blazor leaves the href attribute out of the anchor.
    /// </summary>
    [Parameter]
    public string? Href { get; set; }


    // Type modale
    [Parameter]
    public string? IdModale { get; set; }
    /// <summary>
    /// Button label for the Modale variant, rendered as raw HTML.
    /// </summary>
    [Parameter]
    public string? LblModale { get; set; }


    public enum TypeNavReponse
    {
        Base,
        Rouge,
        Modale
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Each case uses its own sequence numbers (0–5, 6–13, 14–26), so the diff replaces the
        // item when Type changes.
        switch (Type)
        {
            case TypeNavReponse.Base:
                builder.OpenElement(0, "li");
                builder.AddAttribute(1, "class", "nav-item bg-white");
                builder.OpenElement(2, "a");
                builder.AddAttribute(3, "class", "nav-link text-body py-2 app-fs-1 fw-bold");
                builder.AddAttribute(4, "href", Href);
                // Because of MarkupString, tags inside Texte render as HTML elements, not as
                // escaped text.
                builder.AddContent(5, new MarkupString(Texte));
                builder.CloseElement();
                builder.CloseElement();
                break;

            case TypeNavReponse.Rouge:
                builder.OpenElement(6, "li");
                builder.AddAttribute(7, "class", "nav-item bg-white");
                builder.OpenElement(8, "a");
                builder.AddAttribute(9, "class", "nav-link text-body py-2 app-fs-1 fw-bold");
                builder.AddAttribute(10, "href", Href);
                builder.OpenElement(11, "span");
                builder.AddAttribute(12, "class", "text-danger");
                builder.AddContent(13, new MarkupString(Texte));
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                break;

            case TypeNavReponse.Modale:
                builder.OpenElement(14, "li");
                builder.AddAttribute(15, "class", "nav-item bg-white");
                builder.OpenElement(16, "a");
                builder.AddAttribute(17, "class", "nav-link text-body py-2 app-fs-1 fw-bold");
                // In the Modale variant the link and the button sit side by side in the same li,
                // and the link still navigates to Href.
                builder.AddAttribute(18, "href", Href);
                builder.AddContent(19, new MarkupString(Texte));
                builder.CloseElement();
                builder.AddMarkupContent(20, "\r\n                ");
                builder.OpenElement(21, "button");
                builder.AddAttribute(22, "class", "btn btn-link app-icone-info-primary d-block rounded-0 app-fs-1 py-2 pe-2 fw-bold text-start");
                builder.AddAttribute(23, "data-bs-toggle", "modal");
                // Bootstrap reads data-bs-target as a CSS selector, so the id gets a leading #.
                // IdModale "aide" gives "#aide", and a null IdModale gives just "#".
                builder.AddAttribute(24, "data-bs-target", "#" + IdModale);
                // Tells assistive technology that the button opens a dialog.
                builder.AddAttribute(25, "aria-haspopup", "dialog");
                builder.AddContent(26, new MarkupString(LblModale));
                builder.CloseElement();
                builder.CloseElement();
                break;
        }
    }
}
