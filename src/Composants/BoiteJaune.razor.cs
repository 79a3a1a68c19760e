/*
 * Renders a highlighted warning box whose layout is picked by the Type parameter. H2 and H3 put a
 * section labelled "Important !" around a yellow heading bar built from Titre. SansTitre puts an
 * icon block in place of the heading. SurTitre puts an h3 built from SurTitre above the section,
 * outside it. Every layout places the caller's ChildContent in a white bordered div at the bottom
 * of the box. Titles are inserted as raw markup, so HTML inside Titre or SurTitre is rendered as
 * elements and not escaped.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;

namespace Secourisme.Components.Composants
{
    public class BoiteJaune : ComponentBase
    {
        /// <summary>
        /// The first member, H2, is the default value, so a parent that passes no Type gets the h2
        /// layout.
        /// </summary>
        public enum TypeBoiteJaune {
            H2,
            H3,
            SansTitre,
            SurTitre,
        }

        /// <summary>
        /// Decides which switch branch BuildRenderTree emits; any value outside the four named
        /// members matches no case and renders nothing.
        /// </summary>
        [Parameter]
        public TypeBoiteJaune Type { get; set; }

        /// <summary>
        /// Read only by the H2 and H3 layouts, where it fills the yellow heading bar.
        /// </summary>
        [Parameter]
        public string? Titre { get; set; }

        /// <summary>
        /// Read only by the SurTitre layout, where it becomes a heading placed before the section,
        /// so the section's aria-label does not cover it.
        /// </summary>
        [Parameter]
        public string? SurTitre { get; set; }

        /// <summary>
        /// The box body; every layout renders it in the same white bordered div.
        /// </summary>
        [Parameter]
        public RenderFragment? ChildContent { get; set; }

        [Inject]
        private IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; } = null!;

        [Inject]
        private IJSRuntime JSRuntime { get; set; } = null!;

        [Inject]
        private Secourisme.Data.DBContext _context { get; set; } = null!;

        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; } = null!;

        [Inject]
        private NavigationManager _navigationManager { get; set; } = null!;

        /// <summary>
        /// Each branch uses its own block of sequence numbers (0 to 8, 9 to 17, 18 to 23, 24 to
        /// 33). When Type changes between renders, the diff therefore sees different frames and
        /// replaces the markup instead of patching the old elements in place.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            switch (Type)
            {
                case TypeBoiteJaune.H2:
                    __builder.OpenElement(0, "section");
                    __builder.AddAttribute(1, "aria-label", "Important !");
                    __builder.OpenElement(2, "h2");
                    __builder.AddAttribute(3, "class", "border border-2 border-warning px-3 py-2 bg-warning m-0 app-fs-2");
                    // The MarkupString cast makes the title render as HTML, so tags stored in the
                    // string become real elements.
                    __builder.AddContent(4, (MarkupString)Titre!);
                    __builder.CloseElement();
                    // Whitespace only; it keeps the spacing between the heading and the body div.
                    __builder.AddMarkupContent(5, "\r\n                ");
                    __builder.OpenElement(6, "div");
                    __builder.AddAttribute(7, "class", "border border-2 border-warning p-3 bg-white");
                    __builder.AddContent(8, ChildContent);
                    __builder.CloseElement();
                    __builder.CloseElement();
                    break;
                case TypeBoiteJaune.H3:
                    __builder.OpenElement(9, "section");
                    __builder.AddAttribute(10, "aria-label", "Important !");
                    __builder.OpenElement(11, "h3");
                    __builder.AddAttribute(12, "class", "border border-2 border-warning px-3 py-2 bg-warning m-0 app-fs-2");
                    __builder.AddContent(13, (MarkupString)Titre!);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(14, "\r\n                ");
                    __builder.OpenElement(15, "div");
                    __builder.AddAttribute(16, "class", "border border-2 border-warning p-3 bg-white");
                    __builder.AddContent(17, ChildContent);
                    __builder.CloseElement();
                    __builder.CloseElement();
                    break;
                case TypeBoiteJaune.SansTitre:
                    __builder.OpenElement(18, "section");
                    __builder.AddAttribute(19, "aria-label", "Important !");
                    // Static markup with no varying attributes; the icon div takes the place the
                    // heading bar has in the H2 and H3 layouts.
                    __builder.AddMarkupContent(20, "<div class=\"app-icone-section-importante\"></div>\r\n                ");
                    __builder.OpenElement(21, "div");
                    __builder.AddAttribute(22, "class", "border border-2 border-warning p-3 bg-white");
                    __builder.AddContent(23, ChildContent);
                    __builder.CloseElement();
                    __builder.CloseElement();
                    break;
                case TypeBoiteJaune.SurTitre:
                    // Unlike the other layouts, the heading is emitted before the section opens,
                    // not inside it.
                    __builder.OpenElement(24, "h3");
                    __builder.AddAttribute(25, "class", "app-fs-2");
                    __builder.AddContent(26, (MarkupString)SurTitre!);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(27, "\r\n            ");
                    __builder.OpenElement(28, "section");
                    __builder.AddAttribute(29, "aria-label", "Important !");
                    __builder.AddMarkupContent(30, "<div class=\"app-icone-section-importante\"></div>\r\n                ");
                    __builder.OpenElement(31, "div");
                    __builder.AddAttribute(32, "class", "border border-2 border-warning p-3 bg-white");
                    __builder.AddContent(33, ChildContent);
                    __builder.CloseElement();
                    __builder.CloseElement();
                    break;
            }
        }
    }
}
