/*
 * Builds the M048_ConASDiffRespFin page at a fixed route. It renders a title, then a content zone
 * with a bracket note, an intervention heading, a white zone whose numbered list starts at 6, and
 * an EnAttendantSecours component. Text comes from LocalizedString lambdas built in the
 * constructor, which read the injected _resourceManager only when BuildRenderTree asks for
 * Localized.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using LocalizationResourceManager.Maui;
using Secourisme.Resources.Languages;
using Secourisme.Data;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Medical.Conscient.AppSec {
    /// <summary>
    /// The page matches only this exact path, so no route value reaches it.
    /// </summary>
    [Route("/M048_ConASDiffRespFin")]
    public class M048_ConASDiffRespFin : ComponentBase {

        /// <summary>
        /// These properties have setters but are assigned only in the constructor. Each read of
        /// Localized repeats the resource lookup.
        /// </summary>
        public LocalizedString M048_titre { get; set; }
        public LocalizedString M048_precision { get; set; }
        public LocalizedString M048_soustitre { get; set; }
        public LocalizedString M048_zoneblanc { get; set; }

        /// <summary>
        /// The lookups are deferred inside lambdas because _resourceManager is still null during
        /// construction. The ?? "" maps a null result to an empty string.
        /// </summary>
        public M048_ConASDiffRespFin() {
            M048_titre = new LocalizedString(() => _resourceManager["Commun_ConscAS-titre"] ?? "");
            M048_precision = new LocalizedString(() => _resourceManager["M048_ConASDiffRespFin-precision"] ?? "");
            M048_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            M048_zoneblanc = new LocalizedString(() => _resourceManager["M048_ConASDiffRespFin-zoneblanc-contenu"] ?? "");
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder) {
            builder.OpenComponent<TitrePage>(0);
            // The nomPage literal is passed to TitrePage unchanged.
            builder.AddComponentParameter(1, "nomPage", "M048_ConASDiffRespFin // b52");
            // MarkupString lets HTML in the title resource render as markup.
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, new MarkupString(M048_titre.Localized))));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n");
            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu => {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", M048_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");
                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                // The heading uses MarkupString, so tags in the resource render as markup rather
                // than text.
                contenu.AddContent(13, new MarkupString(M048_soustitre.Localized));
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");
                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone => {
                    zone.OpenElement(17, "ol");
                    // The list numbering begins at 6. If the resource markup holds li items, they
                    // show as 6, 7, and so on.
                    zone.AddAttribute(18, "start", "6");
                    zone.AddContent(19, new MarkupString(M048_zoneblanc.Localized));
                    zone.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(20, "\r\n\r\n    ");
                // The EnAttendantSecours component takes no parameters and is the last block in
                // the content zone.
                contenu.OpenComponent<EnAttendantSecours>(21);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }


        [Inject]
        private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
        [Inject]
        private IJSRuntime JSRuntime { get; set; } = default!;
        [Inject]
        private DBContext _context { get; set; } = default!;
        /// <summary>
        /// _resourceManager is the source of all page text. It is injected after construction and
        /// before the first render.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager {get; set;} = default!;
        [Inject]
        private NavigationManager _navigationManager { get; set; } = default!;
    }
}
