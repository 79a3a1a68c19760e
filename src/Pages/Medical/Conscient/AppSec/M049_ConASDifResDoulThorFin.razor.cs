/*
 * Builds the M049_ConASDifResDoulThorFin page at a fixed route. It renders a title, then a content
 * zone with a bracket note and an intervention heading. Below those come an Accordeon with a
 * shared title and page-specific body, a white zone whose list starts at 6, a Mot note and an
 * EnAttendantSecours component. The constructor sets up LocalizedString lambdas, injection
 * supplies _resourceManager, and BuildRenderTree reads each Localized value during render.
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
    [Route("/M049_ConASDifResDoulThorFin")]
    public class M049_ConASDifResDoulThorFin : ComponentBase {
        public LocalizedString M049_titre { get; }
        public LocalizedString M049_precision { get; }
        public LocalizedString M049_soustitre { get; }
        /// <summary>
        /// The accordion title uses a shared key, while its body uses a key specific to this page.
        /// </summary>
        public LocalizedString M049_accordeonTitre { get; }
        public LocalizedString M049_accordeonContenu { get; }
        public LocalizedString M049_zoneblancContenu { get; }
        public LocalizedString M049_precision2Mot { get; }
        public LocalizedString M049_precision2Texte { get; }

        /// <summary>
        /// Each lookup stays inside a lambda because _resourceManager is null until injection runs
        /// after construction. The ?? "" turns a missing value into an empty string.
        /// </summary>
        public M049_ConASDifResDoulThorFin() {
            M049_titre = new LocalizedString(() => _resourceManager["Commun_ConscAS-titre"] ?? "");
            M049_precision = new LocalizedString(() => _resourceManager["M049_ConASDifResDoulThorFin-precision"] ?? "");
            M049_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            M049_accordeonTitre = new LocalizedString(() => _resourceManager["Commun-signes-symptomes-accordeon"] ?? "");
            M049_accordeonContenu = new LocalizedString(() => _resourceManager["M049_ConASDifResDoulThorFin-accordeon-contenu"] ?? "");
            M049_zoneblancContenu = new LocalizedString(() => _resourceManager["M049_ConASDifResDoulThorFin-zoneblanc-contenu"] ?? "");
            M049_precision2Mot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            M049_precision2Texte = new LocalizedString(() => _resourceManager["M049_ConASDifResDoulThorFin-precision2-contenu"] ?? "");
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder) {
            builder.OpenComponent<TitrePage>(0);
            // The nomPage literal is passed to TitrePage as is.
            builder.AddComponentParameter(1, "nomPage", "M049_ConASDifResDoulThorFin // b55");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, new MarkupString(M049_titre.Localized))));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");
            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu => {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", M049_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");
                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                // This heading is added as a plain string, so any tags in the resource would
                // appear as escaped text.
                contenu.AddContent(13, M049_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n    ");
                // The Accordeon receives a literal Id of accordeon1, an empty Numerotation, and
                // its Titre from resources.
                contenu.OpenComponent<Accordeon>(15);
                contenu.AddComponentParameter(16, "Type", Accordeon.TypeAccordeon.Base);
                contenu.AddComponentParameter(17, "Id", "accordeon1");
                contenu.AddComponentParameter(18, "Numerotation", "");
                contenu.AddComponentParameter(19, "Titre", M049_accordeonTitre.Localized);
                // The accordion body uses MarkupString, so HTML in the resource renders as markup.
                contenu.AddAttribute(20, "ChildContent", (RenderFragment)(accordeon => accordeon.AddContent(21, new MarkupString(M049_accordeonContenu.Localized))));
                contenu.CloseComponent();
                contenu.AddMarkupContent(22, "\r\n\r\n    ");
                contenu.OpenComponent<ZoneFondBlanc>(23);
                contenu.AddAttribute(24, "ChildContent", (RenderFragment)(zone => {
                    zone.OpenElement(25, "ol");
                    // The list numbering begins at 6. If the resource markup holds li items, the
                    // first shows as 6.
                    zone.AddAttribute(26, "start", "6");
                    zone.AddContent(27, new MarkupString(M049_zoneblancContenu.Localized));
                    zone.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(28, "\r\n\r\n    ");
                contenu.OpenComponent<Precision>(29);
                // The Mot variant pairs the shared Commun-note label with this page's second note
                // text.
                contenu.AddComponentParameter(30, "Type", Precision.TypePrecision.Mot);
                contenu.AddComponentParameter(31, "Mot", M049_precision2Mot.Localized);
                contenu.AddComponentParameter(32, "Texte", M049_precision2Texte.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(33, "\r\n\r\n    ");
                // The EnAttendantSecours component takes no parameters and ends the content zone.
                contenu.OpenComponent<EnAttendantSecours>(34);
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
        /// _resourceManager provides every string on this page. It is set by injection after the
        /// constructor and before rendering.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager {get; set;} = default!;
        [Inject]
        private NavigationManager _navigationManager { get; set; } = default!;
    }
}
