/*
 * Renders the closing page of a traumatic first-aid branch, for an unconscious victim with a
 * hemorrhage, wound or foreign body in a shock state, at the route below. Like the neighbouring
 * TR052 page, the constructor binds each text property to a deferred resource lookup.
 * BuildRenderTree then draws the title and delegates the body to BuildContenu. The body shows a
 * note, a subheading, a yellow box, a step list numbered from 11, a second note, another yellow
 * box, the waiting-for-help section and the shock-signs dialog. This page has no navigation
 * buttons.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Components.Pages.Traumatique.Inconscient.AppSec;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Traumatique.Inconscient.AppSec
{
    /// <summary>
    /// Route used as the navigation target by links that name this page.
    /// </summary>
    [Route("/TR072_IncASHemPlaiCorpEtrEtatChocFin")]
    public class TR072_IncASHemPlaiCorpEtrEtatChocFin : ComponentBase
    {
        [Inject]
        private IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
        [Inject]
        private IJSRuntime JSRuntime { get; set; }
        [Inject]
        private DBContext _context { get; set; }
        /// <summary>
        /// Injected after construction, which is why the lookups below are wrapped in lambdas
        /// rather than run in the constructor.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject]
        private NavigationManager _navigationManager { get; set; }

        public LocalizedString TR072_titre { get; }
        public LocalizedString TR072_precision { get; }
        public LocalizedString TR072_soustitre { get; }
        public LocalizedString TR072_boiteJauneContenu { get; }
        public LocalizedString TR072_fondBlancContenu { get; }
        public LocalizedString TR072_precisionMot { get; }
        public LocalizedString TR072_precision2Texte { get; }
        public LocalizedString TR072_boiteJaune2Contenu { get; }

        /// <summary>
        /// Each lambda reads _resourceManager only when Localized is read during rendering. A
        /// missing string becomes empty text through the null-coalescing fallback.
        /// </summary>
        public TR072_IncASHemPlaiCorpEtrEtatChocFin()
        {
            TR072_titre = new LocalizedString(() => _resourceManager["Commun-trau-IncRespire"] ?? "");
            TR072_precision = new LocalizedString(() => _resourceManager["TR072_IncASHemPlaiCorpEtrEtatChocFin-precision"] ?? "");
            TR072_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            TR072_boiteJauneContenu = new LocalizedString(() => _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "");
            TR072_precisionMot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            TR072_precision2Texte = new LocalizedString(() => _resourceManager["Commun_AppSec-RienBoireManger"] ?? "");
            // The assignment order here differs from the declaration order, which has no effect
            // because each property is independent.
            TR072_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_AppSec-HemEtatChocFin-fondBlanc2-contenu"] ?? "");
            TR072_boiteJaune2Contenu = new LocalizedString(() => _resourceManager["Commun_IncResp-boitejaune-demeurer-urgence-DEA"] ?? "");
        }

        /// <summary>
        /// The literal sequence numbers 0 to 6 must stay constant between renders for Blazor's
        /// diffing to match frames.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            // Passed as a plain parameter, not markup, and shown or used as TitrePage decides.
            builder.AddComponentParameter(1, "nomPage", "TR072_IncASHemPlaiCorpEtrEtatChocFin // b116.1");
            builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
                titre.AddContent(3, new MarkupString(TR072_titre.Localized))));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");
            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", new RenderFragment(BuildContenu));
            builder.CloseComponent();
        }

        /// <summary>
        /// Sequence numbers continue from 7 and stay unique across this method and its nested
        /// fragments.
        /// </summary>
        private void BuildContenu(RenderTreeBuilder contenu)
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR072_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, new MarkupString(TR072_soustitre.Localized));
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            // The first yellow box has no title, and its content is rendered as raw HTML from the
            // resource.
            contenu.OpenComponent<BoiteJaune>(15);
            contenu.AddComponentParameter(16, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
            contenu.AddAttribute(17, "ChildContent", new RenderFragment(boite =>
                boite.AddContent(18, new MarkupString(TR072_boiteJauneContenu.Localized))));
            contenu.CloseComponent();
            contenu.AddMarkupContent(19, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(20);
            contenu.AddAttribute(21, "ChildContent", new RenderFragment(zone =>
            {
                zone.OpenElement(22, "ol");
                // The browser numbers the first item 11, so these steps continue a sequence
                // started on earlier pages.
                zone.AddAttribute(23, "start", "11");
                zone.AddContent(24, new MarkupString(TR072_fondBlancContenu.Localized));
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            // The whitespace markup between blocks only affects the emitted text nodes, not layout
            // logic.
            contenu.AddMarkupContent(25, "\r\n    ");

            contenu.OpenComponent<Precision>(26);
            // Mot type: the shared note label followed by the text from its own resource.
            contenu.AddComponentParameter(27, "Type", Precision.TypePrecision.Mot);
            contenu.AddComponentParameter(28, "Mot", TR072_precisionMot.Localized);
            contenu.AddComponentParameter(29, "Texte", TR072_precision2Texte.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(30, "\r\n    ");

            contenu.OpenComponent<BoiteJaune>(31);
            contenu.AddComponentParameter(32, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
            contenu.AddAttribute(33, "ChildContent", new RenderFragment(boite =>
                boite.AddContent(34, new MarkupString(TR072_boiteJaune2Contenu.Localized))));
            contenu.CloseComponent();
            contenu.AddMarkupContent(35, "\r\n    ");

            // Included with no parameters, and uses the component's defaults.
            contenu.OpenComponent<EnAttendantSecours>(36);
            contenu.CloseComponent();
            contenu.AddMarkupContent(37, "\r\n\r\n    ");

            // The shock-signs dialog closes the content, as on the TR052 page.
            contenu.OpenComponent<Modale>(38);
            contenu.AddComponentParameter(39, "Type", Modale.TypeModale.ChocSignes);
            contenu.CloseComponent();
        }
    }
}
