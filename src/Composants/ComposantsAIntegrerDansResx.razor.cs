/*
 * Routable page that shows a TitrePage header and a ZoneContenu area containing six Accordeon
 * panels of literal HTML. The panels hold the four emergency links in French and English, a
 * heading and a paragraph with size classes, and buttons that open the ABC, SAMPLE and État de
 * choc dialogs through Bootstrap data attributes. Nothing on the page is bound to data or
 * localized; every snippet is a fixed string. The emergency links carry the same hrefs and classes
 * that BoutonUrgence renders.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;

namespace Secourisme.Components.Composants
{
    /// <summary>
    /// The page is reached by navigating to this path; the route has no parameters.
    /// </summary>
    [Route("/ComposantsAIntegrerDansResx")]
    public class ComposantsAIntegrerDansResx : ComponentBase
    {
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

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // TitrePage receives the heading as its ChildContent fragment, so that component
            // decides where the text is placed.
            __builder.OpenComponent<Secourisme.Components.Layout.TitrePage>(0);
            __builder.AddAttribute(1, "ChildContent", (RenderFragment)((__builder2) => {
                __builder2.AddMarkupContent(2, "Composants à intégrer dans le RESX");
            }
            ));
            __builder.CloseComponent();
            __builder.AddMarkupContent(3, "\r\n\r\n");
            // The panels are nested fragments three levels deep: the page, the content area, then
            // each accordion. The builder names __builder2 and __builder3 mark those levels, and
            // sequence numbers keep increasing across all of them.
            __builder.OpenComponent<Secourisme.Components.Layout.ZoneContenu>(4);
            __builder.AddAttribute(5, "ChildContent", (RenderFragment)((__builder2) => {
                __builder2.OpenComponent<Accordeon>(6);
                // All six panels use TypeAccordeon.Base with a literal Titre. Each one is given
                // its own Id string.
                __builder2.AddComponentParameter(7, "Type", Accordeon.TypeAccordeon.Base);
                __builder2.AddComponentParameter(8, "Titre", "Boutons d’appel");
                __builder2.AddComponentParameter(9, "Id", "accordeonBoutons");
                __builder2.AddAttribute(10, "ChildContent", (RenderFragment)((__builder3) => {
                    // Each emergency link appears twice, once with French text and once with
                    // English text. The hrefs and classes match the four BoutonUrgence layouts
                    // exactly.
                    __builder3.AddMarkupContent(11, "<a href=\"tel:911\" class=\"app-btn-appel-urgence\">Call 911</a>\r\n            ");
                    __builder3.AddMarkupContent(12, "<a href=\"tel:911\" class=\"app-btn-appel-urgence\">Appeler le 911</a>\r\n            ");
                    __builder3.AddMarkupContent(13, "<a href=\"H004_Simdut\" class=\"app-btn-simdut\">SIMDUT</a>\r\n            ");
                    __builder3.AddMarkupContent(14, "<a href=\"H004_Simdut\" class=\"app-btn-simdut\">WHMIS</a>\r\n            ");
                    __builder3.AddMarkupContent(15, "<a href=\"tel:18004635060\" class=\"app-btn-appel-urgence\">Centre antipoison</a>\r\n            ");
                    __builder3.AddMarkupContent(16, "<a href=\"tel:18004635060\" class=\"app-btn-appel-urgence\">Poison Control Center</a>\r\n            ");
                    __builder3.AddMarkupContent(17, "<a href=\"C005_Urg\" class=\"app-btn-autres-numeros\">Autres numéros d’urgence</a>\r\n            ");
                    __builder3.AddMarkupContent(18, "<a href=\"C005_Urg\" class=\"app-btn-autres-numeros\">Other emergency numbers</a>");
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(19, "\r\n\r\n    ");
                __builder2.OpenComponent<Accordeon>(20);
                __builder2.AddComponentParameter(21, "Type", Accordeon.TypeAccordeon.Base);
                __builder2.AddComponentParameter(22, "Titre", "Titres");
                __builder2.AddComponentParameter(23, "Id", "accordeonTitres");
                __builder2.AddAttribute(24, "ChildContent", (RenderFragment)((__builder3) => {
                    // Shows the app-fs-4 size class on an h2; the text names the markup being
                    // shown.
                    __builder3.AddMarkupContent(25, "<h2 class=\"app-fs-4\">h2 avec class=\"app-fs-4\"</h2>");
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(26, "\r\n\r\n    ");
                __builder2.OpenComponent<Accordeon>(27);
                __builder2.AddComponentParameter(28, "Type", Accordeon.TypeAccordeon.Base);
                __builder2.AddComponentParameter(29, "Titre", "Modale ABC");
                __builder2.AddComponentParameter(30, "Id", "accordeonModaleABC");
                __builder2.AddAttribute(31, "ChildContent", (RenderFragment)((__builder3) => {
                    // The u tag and the typographic apostrophe are part of the literal text, so
                    // they render as written.
                    __builder3.AddMarkupContent(32, "<p class=\"app-fs-2\">Pour appeler une modale \"Revérifier <u>L’ABC</u> régulièrement\" dans le RESX:</p>\r\n            ");
                    // The button has no C# handler. Bootstrap's data-bs-toggle and data-bs-target
                    // open the element whose id is modaleABC, so that element must be present in
                    // the page when the button is clicked.
                    __builder3.AddMarkupContent(33, "<p class=\"app-fs-2\"><button class=\"btn btn-link fw-bold p-0\" data-bs-toggle=\"modal\" data-bs-target=\"#modaleABC\" aria-haspopup=\"dialog\">L’ABC</button></p>");
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(34, "\r\n\r\n    ");
                __builder2.OpenComponent<Accordeon>(35);
                __builder2.AddComponentParameter(36, "Type", Accordeon.TypeAccordeon.Base);
                __builder2.AddComponentParameter(37, "Titre", "Modale SAMPLE");
                __builder2.AddComponentParameter(38, "Id", "accordeonModaleSAMPLE");
                __builder2.AddAttribute(39, "ChildContent", (RenderFragment)((__builder3) => {
                    __builder3.AddMarkupContent(40, "<p class=\"app-fs-2\">Pour appeler une modale \"SAMPLE\" dans le RESX:</p>\r\n            ");
                    // Same pattern as the ABC button, but it opens the element with id
                    // modaleSAMPLE.
                    __builder3.AddMarkupContent(41, "<p class=\"app-fs-2\"><button class=\"btn btn-link fw-bold p-0\" data-bs-toggle=\"modal\" data-bs-target=\"#modaleSAMPLE\" aria-haspopup=\"dialog\">SAMPLE</button></p>");
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(42, "\r\n\r\n    ");
                __builder2.OpenComponent<Accordeon>(43);
                __builder2.AddComponentParameter(44, "Type", Accordeon.TypeAccordeon.Base);
                __builder2.AddComponentParameter(45, "Titre", "Modale État de choc");
                __builder2.AddComponentParameter(46, "Id", "accordeonModaleEtatChoc");
                __builder2.AddAttribute(47, "ChildContent", (RenderFragment)((__builder3) => {
                    __builder3.AddMarkupContent(48, "<p class=\"app-fs-2\">Pour appeler une modale \"État de choc\" dans le RESX:</p>\r\n            ");
                    // Same pattern again, opening the element with id modaleEtatChoc; the visible
                    // text is lower-case.
                    __builder3.AddMarkupContent(49, "<p class=\"app-fs-2\"><button class=\"btn btn-link fw-bold p-0\" data-bs-toggle=\"modal\" data-bs-target=\"#modaleEtatChoc\" aria-haspopup=\"dialog\">l’état de choc</button></p>");
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(50, "\r\n    ");
                __builder2.OpenComponent<Accordeon>(51);
                __builder2.AddComponentParameter(52, "Type", Accordeon.TypeAccordeon.Base);
                __builder2.AddComponentParameter(53, "Titre", "LCAB");
                __builder2.AddComponentParameter(54, "Id", "accordeonLCAB");
                __builder2.AddAttribute(55, "ChildContent", (RenderFragment)((__builder3) => {
                    // The last panel shows the app-fs-2 size class on a paragraph.
                    __builder3.AddMarkupContent(56, "<p class=\"app-fs-2\">p avec class=\"app-fs-2\"</p>");
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
        }
    }
}
