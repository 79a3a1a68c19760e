/*
 * Renders a page of fixed instructions that may end with a green button back to one of two pages.
 * The choice depends on the last URL segment, bound to prevPath and compared with two literal page
 * names during rendering. On a match, a NavBouton whose Href is that same name is added after the
 * note. Any other value adds nothing. Texts come from LocalizedString properties built in the
 * constructor and resolved at render time.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using static Secourisme.Components.Composants.NavBouton;
using static Secourisme.Components.Composants.NavReponse;
using static Secourisme.Components.Composants.NavReponseBloc;
using static Secourisme.Components.Composants.Precision;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Medical.Techniques_Med
{
    /// <summary>
    /// The placeholder captures one URL segment, so /MT001_AdmNaloxone/M029_IncASIntoxOpioid sets
    /// prevPath to M029_IncASIntoxOpioid. A URL without that segment does not match this route.
    /// </summary>
    [Route("/MT001_AdmNaloxone/{prevPath}")]
    public class MT001_AdmNaloxone : ComponentBase
    {
        [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
        [Inject] private IJSRuntime JSRuntime { get; set; } = default!;
        [Inject] private DBContext _context { get; set; } = default!;
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; } = default!;
        [Inject] private NavigationManager _navigationManager { get; set; } = default!;

        /// <summary>
        /// Blazor sets this from the route. The == comparisons below make matching exact and
        /// case-sensitive.
        /// </summary>
        [Parameter] public string? prevPath { get; set; }
        
        public LocalizedString MT001_titre { get; }
        public LocalizedString MT001_zoneblanc { get; }
        public LocalizedString MT001_navbouton { get; }
        public LocalizedString MT001_precisionMot { get; }
        public LocalizedString MT001_precisionContenu { get; }

        /// <summary>
        /// The lambdas read _resourceManager only when Localized is evaluated, after injection has
        /// filled it. A null result becomes an empty string.
        /// </summary>
        public MT001_AdmNaloxone()
        {
            MT001_titre = new LocalizedString(() => _resourceManager["MT001_AdmNaloxone-titre"] ?? "");
            MT001_zoneblanc = new LocalizedString(() => _resourceManager["MT001_AdmNaloxone-zoneblanc"] ?? "");
            MT001_navbouton = new LocalizedString(() => _resourceManager["MT001_AdmNaloxone-navbouton"] ?? "");
            MT001_precisionMot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            MT001_precisionContenu =
                new LocalizedString(() => _resourceManager["MT001_AdmNaloxone-precision-contenu"] ?? "");
        }

        /// <summary>
        /// Sequence numbers are fixed per source position so the diff can match nodes across
        /// renders. Gaps between them are harmless.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "MT001_AdmNaloxone // b125");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
                titre.AddContent(3, (MarkupString)MT001_titre.Localized)));
            builder.CloseComponent();

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<ZoneFondBlanc>(7);
                contenu.AddAttribute(8, "ChildContent", (RenderFragment)(zone =>
                    zone.AddContent(9, (MarkupString)MT001_zoneblanc.Localized)));
                contenu.CloseComponent();

                contenu.OpenComponent<Precision>(11);
                contenu.AddComponentParameter(12, "Type", TypePrecision.Mot);
                contenu.AddComponentParameter(13, "Mot", MT001_precisionMot.Localized);
                contenu.AddComponentParameter(14, "Texte", MT001_precisionContenu.Localized);
                contenu.CloseComponent();

                // The branch is chosen again on each render from the current prevPath. For
                // example, M051_ConASIntoxOpioid yields a button to that page, while
                // m051_conasintoxopioid matches neither branch and the page ends at the note.
                if (prevPath == "M051_ConASIntoxOpioid")
                {
                    // Opens a div, a ul and an li, then the button component. The four Close calls
                    // below undo them in reverse order: the component, then li, ul and div.
                    contenu.OpenElement(15, "div");
                    contenu.AddAttribute(16, "class", "app-question-reponses-liens mb-3");
                    contenu.OpenElement(17, "ul");
                    contenu.AddAttribute(18, "class", "nav flex-column row-gap-3");
                    contenu.OpenElement(19, "li");
                    contenu.AddAttribute(20, "class", "nav-item");
                    contenu.OpenComponent<NavBouton>(21);
                    contenu.AddComponentParameter(22, "Type", TypeNavBouton.Vert);
                    contenu.AddComponentParameter(23, "Href", "M051_ConASIntoxOpioid");
                    contenu.AddAttribute(24, "ChildContent", (RenderFragment)(bouton =>
                        bouton.AddContent(25, MT001_navbouton.Localized)));
                    contenu.CloseComponent();
                    contenu.CloseElement();
                    contenu.CloseElement();
                    contenu.CloseElement();
                }
                else if (prevPath == "M029_IncASIntoxOpioid")
                {
                    // This branch uses its own sequence numbers, 26 to 36, instead of reusing 15
                    // to 25. When prevPath changes between renders, the diff therefore sees a
                    // different subtree rather than matching elements across the branches.
                    contenu.OpenElement(26, "div");
                    contenu.AddAttribute(27, "class", "app-question-reponses-liens mb-3");
                    contenu.OpenElement(28, "ul");
                    contenu.AddAttribute(29, "class", "nav flex-column row-gap-3");
                    contenu.OpenElement(30, "li");
                    contenu.AddAttribute(31, "class", "nav-item");
                    contenu.OpenComponent<NavBouton>(32);
                    contenu.AddComponentParameter(33, "Type", TypeNavBouton.Vert);
                    contenu.AddComponentParameter(34, "Href", "M029_IncASIntoxOpioid");
                    contenu.AddAttribute(35, "ChildContent", (RenderFragment)(bouton =>
                        bouton.AddContent(36, MT001_navbouton.Localized)));
                    // Same closing order as the first branch: the component first, then li, ul and
                    // div.
                    contenu.CloseComponent();
                    contenu.CloseElement();
                    contenu.CloseElement();
                    contenu.CloseElement();
                }
            }));
            builder.CloseComponent();
        }
    }
}
