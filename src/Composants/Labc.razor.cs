/*
 * Renders one list item whose first table cell shows an image, chosen by the Type parameter, with
 * localized alt and aria-label text, and whose second cell holds ChildContent. The constructor
 * wraps each resource key in a LocalizedString. BuildRenderTree picks the image path, the matching
 * aria/alt pair and a starting sequence number for the current Type. BuildItem then emits the
 * whole element tree with consecutive sequence numbers from that start.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Composants
{
    public class Labc : ComponentBase
    {
        public enum LabcType
        {
            L,
            A,
            B,
            C
        }

        [Parameter]
        public LabcType Type { get; set; } = LabcType.L;

        /// <summary>
        /// BuildItem reads these pairs on every render, so the text is looked up again each time
        /// rather than fixed at construction.
        /// </summary>
        public LocalizedString accessibilite_aria_l { get; }
        public LocalizedString accessibilite_alt_l { get; }

        public LocalizedString accessibilite_aria_a { get; }
        public LocalizedString accessibilite_alt_a { get; }

        public LocalizedString accessibilite_aria_b { get; }
        public LocalizedString accessibilite_alt_b { get; }

        public LocalizedString accessibilite_aria_c { get; }
        public LocalizedString accessibilite_alt_c { get; }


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

        public Labc()
        {
            // Each lambda reads _resourceManager only when it runs. Injected properties are set
            // after the constructor finishes, so the lookup has to stay inside the lambda; an
            // empty string stands in when the indexer returns null.
            accessibilite_aria_l = new LocalizedString(() => _resourceManager["accessibilite_labc_l"] ?? "");
            accessibilite_alt_l = new LocalizedString(() => _resourceManager["accessibilite_labc_l_alt"] ?? "");

            accessibilite_aria_a = new LocalizedString(() => _resourceManager["accessibilite_labc_a"] ?? "");
            accessibilite_alt_a = new LocalizedString(() => _resourceManager["accessibilite_labc_a_alt"] ?? "");

            accessibilite_aria_b = new LocalizedString(() => _resourceManager["accessibilite_labc_b"] ?? "");
            accessibilite_alt_b = new LocalizedString(() => _resourceManager["accessibilite_labc_b_alt"] ?? "");

            accessibilite_aria_c = new LocalizedString(() => _resourceManager["accessibilite_labc_c"] ?? "");
            accessibilite_alt_c = new LocalizedString(() => _resourceManager["accessibilite_labc_c_alt"] ?? "");
        }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // Each case starts at a multiple of 15 because BuildItem consumes exactly 15 sequence
            // numbers (offsets 0–14). A, for example, uses 15–29, so no two branches share a
            // number. A Type value outside the four named cases matches no case and renders
            // nothing.
            switch (Type)
            {
                case LabcType.L:
                    BuildItem(__builder, 0, "img/labc-l.svg", accessibilite_aria_l, accessibilite_alt_l);
                    break;
                case LabcType.A:
                    BuildItem(__builder, 15, "img/labc-a.svg", accessibilite_aria_a, accessibilite_alt_a);
                    break;
                case LabcType.B:
                    BuildItem(__builder, 30, "img/labc-b.svg", accessibilite_aria_b, accessibilite_alt_b);
                    break;
                case LabcType.C:
                    BuildItem(__builder, 45, "img/labc-c.svg", accessibilite_aria_c, accessibilite_alt_c);
                    break;
            }
        }

        /// <summary>
        /// Builds li &gt; table[role=none] &gt; tr &gt; two td cells, incrementing sequence after
        /// each frame. The counter is a local copy, so each call counts up from the start its case
        /// passes in.
        /// </summary>
        private void BuildItem(RenderTreeBuilder builder, int sequence, string image, LocalizedString aria, LocalizedString alt)
        {
            builder.OpenElement(sequence++, "li");
            builder.OpenElement(sequence++, "table");
            builder.AddAttribute(sequence++, "role", "none");
            builder.AddAttribute(sequence++, "class", "app-inline-table");
            builder.OpenElement(sequence++, "tr");
            builder.OpenElement(sequence++, "td");
            builder.AddAttribute(sequence++, "class", "align-text-bottom pe-2");
            // The label sits on the image cell, while the alt text goes on the img itself.
            builder.AddAttribute(sequence++, "aria-label", (MarkupString)aria.Localized);
            builder.OpenElement(sequence++, "img");
            builder.AddAttribute(sequence++, "src", image);
            builder.AddAttribute(sequence++, "alt", (MarkupString)alt.Localized);
            builder.AddAttribute(sequence++, "class", "labc");
            // These two closes end the img and the first td, so the whitespace markup that follows
            // lands between the two cells inside tr.
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(sequence++, "\r\n                            ");
            builder.OpenElement(sequence++, "td");
            // This is the last frame, so sequence is not incremented. The four closes that follow
            // end td, tr, table and li, mirroring the opens above.
            builder.AddContent(sequence, ChildContent);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

    }



}
