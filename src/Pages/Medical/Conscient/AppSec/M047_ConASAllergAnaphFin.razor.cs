/*
 * Builds the M047_ConASAllergAnaphFin page, which is reachable with or without an integer route
 * segment. It renders a title, a bracket note and a heading. A white zone follows, whose numbered
 * list starts at the route value num, then a Mot note and an EnAttendantSecours component. The
 * constructor wraps resource keys in lambdas, injection supplies _resourceManager, and
 * BuildRenderTree reads the text during render.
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
    /// The {num:int} constraint matches only an integer segment. On the bare path, num keeps its
    /// default of 0.
    /// </summary>
    [Route("/M047_ConASAllergAnaphFin")]
    [Route("/M047_ConASAllergAnaphFin/{num:int}")]
    public class M047_ConASAllergAnaphFin : ComponentBase {

        /// <summary>
        /// The framework binds num from the route before render. Its only use is as the list start
        /// attribute.
        /// </summary>
        [Parameter]
        public int num { get; set; }

        /// <summary>
        /// These properties have setters, but only the constructor assigns them here. Each lookup
        /// runs again whenever Localized is read.
        /// </summary>
        public LocalizedString M047_titre { get; set; }
        public LocalizedString M047_precision { get; set; }
        public LocalizedString M047_soustitre { get; set; }
        public LocalizedString M047_zoneblanc { get; set; }
        public LocalizedString M047_precision_mot { get; set; }
        public LocalizedString M047_precision_contenu { get; set; }

        /// <summary>
        /// The lookups stay inside lambdas because _resourceManager is null until injection runs
        /// after construction. The ?? "" turns a missing value into an empty string.
        /// </summary>
        public M047_ConASAllergAnaphFin()
        {
            M047_titre = new LocalizedString(() => _resourceManager["Commun_ConscAS-titre"] ?? "");
            M047_precision = new LocalizedString(() => _resourceManager["M047_ConASAllergAnaphFin-precision"] ?? "");
            M047_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            M047_zoneblanc = new LocalizedString(() => _resourceManager["M047_ConASAllergAnaphFin-zoneblanc-contenu"] ?? "");
            M047_precision_mot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            M047_precision_contenu = new LocalizedString(() => _resourceManager["M047_ConASAllergAnaphFin-precision-contenu"] ?? "");
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            // The nomPage text is passed as a literal string.
            builder.AddComponentParameter(1, "nomPage", "M047_ConASAllergAnaphFin // b63");
            // MarkupString renders any HTML in the title resource as markup.
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, new MarkupString(M047_titre.Localized))));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n");
            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu => {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", M047_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");
                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                // This heading uses MarkupString, so tags in the resource render as markup.
                contenu.AddContent(13, new MarkupString(M047_soustitre.Localized));
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");
                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone => {
                    zone.OpenElement(17, "ol");
                    // The start attribute comes from the route. For example,
                    // /M047_ConASAllergAnaphFin/7 numbers the first list item 7, while the bare
                    // path gives start 0.
                    zone.AddAttribute(18, "start", num);
                    zone.AddContent(19, new MarkupString(M047_zoneblanc.Localized));
                    zone.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(20, "\r\n\r\n    ");
                contenu.OpenComponent<Precision>(21);
                // The Mot variant shows the shared Commun-note label alongside this page's own
                // text.
                contenu.AddComponentParameter(22, "Type", Precision.TypePrecision.Mot);
                contenu.AddComponentParameter(23, "Mot", M047_precision_mot.Localized);
                contenu.AddComponentParameter(24, "Texte", M047_precision_contenu.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(25, "\r\n\r\n    ");
                // The EnAttendantSecours component gets no parameters and closes the content zone.
                contenu.OpenComponent<EnAttendantSecours>(26);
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
        /// _resourceManager supplies every string on this page. It is injected after the
        /// constructor and before rendering.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager {get; set;} = default!;
        [Inject]
        private NavigationManager _navigationManager { get; set; } = default!;
    }
}
