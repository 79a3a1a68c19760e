/*
 * Renders one list item containing a div that holds a fixed image markup string followed by
 * ChildContent. BuildRenderTree chooses the markup and a starting sequence number from the Type
 * parameter, and BuildItem emits the elements.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Data;
using Secourisme.Resources.Languages;

namespace Secourisme.Components.Composants
{
    public class Lettre : ComponentBase
    {
        public enum LettreType
        {
            L,
            A,
            B,
            C
        }

        [Parameter]
        public LettreType Type { get; set; } = LettreType.L;

        [Parameter]
        public RenderFragment? ChildContent { get; set; }

        [Inject]
        private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private DBContext _context { get; set; }

        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // BuildItem uses five sequence numbers (offsets 0–4), so the starts 0, 5, 10 and 15
            // give each case its own range; B, for example, covers 10–14. Unlisted Type values
            // match no case and render nothing.
            switch (Type)
            {
                case LettreType.L:
                    // Alt and aria-label are fixed text inside the markup, not resource lookups,
                    // so they do not change with the localization culture. The string also ends
                    // with whitespace that is emitted as-is.
                    BuildItem(__builder, 0, "<img src=\"img/lettre-l.svg\" alt=\"L’\" aria-label=\"&quot;L&quot;\" class=\"float-start labc me-2\">\r\n                        ");
                    break;
                case LettreType.A:
                    BuildItem(__builder, 5, "<img src=\"img/lettre-a.svg\" alt=\"A\" aria-label=\"&quot;A&quot;\" class=\"float-start labc me-2\">\r\n                        ");
                    break;
                case LettreType.B:
                    BuildItem(__builder, 10, "<img src=\"img/lettre-b.svg\" alt=\"B\" aria-label=\"&quot;B&quot;\" class=\"float-start labc me-2\">\r\n                        ");
                    break;
                case LettreType.C:
                    BuildItem(__builder, 15, "<img src=\"img/lettre-c.svg\" alt=\"C\" aria-label=\"&quot;C&quot;\" class=\"float-start labc me-2\">\r\n                        ");
                    break;
            }
        }

        /// <summary>
        /// The li contains a div with the clearfix class, which in turn contains the image markup
        /// and then the child content; the two closes end the div and the li.
        /// </summary>
        private void BuildItem(RenderTreeBuilder builder, int sequence, string imageMarkup)
        {
            builder.OpenElement(sequence++, "li");
            builder.OpenElement(sequence++, "div");
            builder.AddAttribute(sequence++, "class", "clearfix");
            // AddMarkupContent inserts the string as raw HTML without escaping, so imageMarkup
            // must be well-formed markup.
            builder.AddMarkupContent(sequence++, imageMarkup);
            // This is the final frame, so sequence is not incremented.
            builder.AddContent(sequence, ChildContent);
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
