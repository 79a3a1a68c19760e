/*
 * Renders one anchor styled as a navigation button and picks among six markups by the Type
 * parameter. Vert and Gris are one-line links to Href that differ only in border colour.
 * VertRetourArriere leaves out the href and instead runs NavPrecedent on click, which asks page
 * JavaScript to go back. The three two-line variants show ChildContent in bold on a first line and
 * Titre2, rendered as raw HTML, on a second.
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
using Microsoft.AspNetCore.Components.Web;

namespace Secourisme.Components.Composants
{
    public class NavBouton : ComponentBase
    {

        [Inject] NavigationManager Navigation { get; set; } = default!;
        [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
        [Inject] IJSRuntime JSRuntime { get; set; } = default!;
        [Inject] DBContext _context { get; set; } = default!;
        [Inject] ILocalizationResourceManager _resourceManager { get; set; } = default!; 
        [Inject] NavigationManager _navigationManager { get; set; } = default!; 

        /// <summary>
        /// Defaults to "#", so a button given no Href links to an empty fragment of the current
        /// page rather than rendering an anchor without href. VertRetourArriere ignores it.
        /// </summary>
        [Parameter]
        public string Href { get; set; } = "#";
        [Parameter]
        public TypeNavBouton Type { get; set; } = TypeNavBouton.Vert;
        [Parameter]
        public RenderFragment? ChildContent { get; set; }
        /// <summary>
        /// Only the three two-line variants show this, as their second line.
        /// </summary>
        [Parameter]
        public string? Titre2 { get; set; }

        /// <summary>
        /// Each value selects one branch of BuildRenderTree, and every one of the six values has a
        /// branch.
        /// </summary>
        public enum TypeNavBouton
        {
            Vert,
            Gris,
            VertRetourArriere,
            Blanc2Lignes,
            Gris2Lignes,
            GrisPale2Lignes
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Each branch owns a separate block of sequence numbers (0–3, 4–7, 8–11, 12–22, 23–33,
            // 34–44). When Type changes between renders, the diff therefore sees different frames
            // and replaces the element instead of patching attributes across unrelated markup.
            // Keep new numbers unique when adding a case.
            switch (Type)
            {
                case TypeNavBouton.Vert:
                    builder.OpenElement(0, "a");
                    builder.AddAttribute(1, "class", "nav-link text-body fw-light py-2 app-fs-2 app-accordion-border border-success bg-white");
                    builder.AddAttribute(2, "href", Href);
                    builder.AddContent(3, ChildContent);
                    builder.CloseElement();
                    break;

                case TypeNavBouton.VertRetourArriere:
                    builder.OpenElement(4, "a");
                    builder.AddAttribute(5, "class", "nav-link text-body fw-light py-2 app-fs-2 app-accordion-border border-success bg-white");
                    // This variant emits no href. The click is bound to NavPrecedent through an
                    // EventCallback whose receiver is this component, so Blazor re-renders this
                    // component after the handler returns.
                    builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NavPrecedent));
                    builder.AddContent(7, ChildContent);
                    builder.CloseElement();
                    break;

                case TypeNavBouton.Gris:
                    builder.OpenElement(8, "a");
                    // Same markup as Vert, except that border-dark replaces border-success.
                    builder.AddAttribute(9, "class", "nav-link text-body fw-light py-2 app-fs-2 app-accordion-border border-dark bg-white");
                    builder.AddAttribute(10, "href", Href);
                    builder.AddContent(11, ChildContent);
                    builder.CloseElement();
                    break;

                case TypeNavBouton.Blanc2Lignes:
                    builder.OpenElement(12, "a");
                    // Unlike the other variants, this one applies no accordion border classes.
                    builder.AddAttribute(13, "class", "nav-link text-body fw-light py-2 app-fs-2 bg-white");
                    builder.AddAttribute(14, "href", Href);
                    builder.OpenElement(15, "span");
                    builder.AddAttribute(16, "class", "d-block");
                    builder.OpenElement(17, "strong");
                    builder.AddContent(18, ChildContent);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(19, "\r\n                ");
                    builder.OpenElement(20, "span");
                    builder.AddAttribute(21, "class", "d-block mt-1 fw-light");
                    // Titre2 is wrapped in MarkupString, so any HTML tags in it become elements
                    // rather than escaped text.
                    builder.AddContent(22, new MarkupString(Titre2));
                    builder.CloseElement();
                    builder.CloseElement();
                    break;

                case TypeNavBouton.Gris2Lignes:
                    builder.OpenElement(23, "a");
                    // Same structure as Blanc2Lignes, with the accordion border in
                    // border-dark-subtle.
                    builder.AddAttribute(24, "class", "nav-link text-body fw-light py-2 app-fs-2 app-accordion-border border-dark-subtle bg-white");
                    builder.AddAttribute(25, "href", Href);
                    builder.OpenElement(26, "span");
                    builder.AddAttribute(27, "class", "d-block");
                    builder.OpenElement(28, "strong");
                    builder.AddContent(29, ChildContent);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(30, "\r\n                ");
                    builder.OpenElement(31, "span");
                    builder.AddAttribute(32, "class", "d-block mt-1 fw-light");
                    builder.AddContent(33, new MarkupString(Titre2));
                    builder.CloseElement();
                    builder.CloseElement();
                    break;

                case TypeNavBouton.GrisPale2Lignes:
                    builder.OpenElement(34, "a");
                    // Markup matches Gris2Lignes except that the border class is border-dark, the
                    // same border as Gris.
                    builder.AddAttribute(35, "class", "nav-link text-body fw-light py-2 app-fs-2 app-accordion-border border-dark bg-white");
                    builder.AddAttribute(36, "href", Href);
                    builder.OpenElement(37, "span");
                    builder.AddAttribute(38, "class", "d-block");
                    builder.OpenElement(39, "strong");
                    builder.AddContent(40, ChildContent);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(41, "\r\n                ");
                    builder.OpenElement(42, "span");
                    builder.AddAttribute(43, "class", "d-block mt-1 fw-light");
                    builder.AddContent(44, new MarkupString(Titre2));
                    builder.CloseElement();
                    builder.CloseElement();
                    break;
            }
        }


        /// <summary>
        /// Calls the JavaScript function retournerPagePrecedente by name. That function must be
        /// defined globally on the page, otherwise the interop call fails with a JSException.
        /// Because the method is async void, the click callback does not await this call.
        /// </summary>
        private async void NavPrecedent()
        {
            await JSRuntime.InvokeVoidAsync("retournerPagePrecedente");
        }
    }
}
