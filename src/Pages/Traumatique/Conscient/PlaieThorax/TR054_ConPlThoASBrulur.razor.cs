/*
 * Renders one step of a branching questionnaire as a Blazor page. It shows a title, a precision
 * note of the Crochet type, an intervention heading, a white-background zone holding one numbered
 * instruction, a collapsible signs-and-symptoms panel, and a question with four answer links. The
 * text for each element is looked up by resource key through the injected localization manager.
 * Lookups are deferred in LocalizedString lambdas built in the constructor and evaluated through
 * Localized while BuildRenderTree writes the tree. The tree is built by hand with fixed sequence
 * numbers; each of the four answers leads to its own follow-up route.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using LocalizationResourceManager.Maui;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax
{
    /// <summary>
    /// The route template is the literal class name; any link to this page has to use the same
    /// string.
    /// </summary>
    [Route("/TR054_ConPlThoASBrulur")]
    public class TR054_ConPlThoASBrulur : ComponentBase
    {
        public LocalizedString TR054_titre { get; }
        public LocalizedString TR054_precision { get; }
        public LocalizedString TR054_soustitre { get; }
        public LocalizedString TR054_fondBlancContenu { get; }
        public LocalizedString TR054_accordeonTitre { get; }
        public LocalizedString TR054_accordeonContenu { get; }
        public LocalizedString TR054_question { get; }
        public LocalizedString TR054_reponse1 { get; }
        public LocalizedString TR054_reponse2 { get; }
        public LocalizedString TR054_reponse3 { get; }
        public LocalizedString TR054_reponse4 { get; }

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

        /// <summary>
        /// Building the lambdas here and not reading them defers each lookup until rendering, when
        /// injection has completed. The ?? "" fallbacks turn a null lookup into empty content
        /// instead of passing null to MarkupString or component parameters.
        /// </summary>
        public TR054_ConPlThoASBrulur()
        {
            TR054_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
            TR054_precision = new LocalizedString(() => _resourceManager["TR054_ConPlThoASBrulur-precision"] ?? "");
            TR054_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            TR054_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-fondblanc-contenu"] ?? "");
            // Without a null fallback, a missing key still produces "<b></b>", because string
            // concatenation treats null as empty.
            TR054_accordeonTitre = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            TR054_accordeonContenu = new LocalizedString(() => _resourceManager["Commun-Brulur-SignesSymptomes"] ?? "");
            TR054_question = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-question"] ?? "");
            TR054_reponse1 = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-reponse1"] ?? "");
            TR054_reponse2 = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-reponse2"] ?? "");
            TR054_reponse3 = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-reponse3"] ?? "");
            TR054_reponse4 = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-reponse4"] ?? "");
        }

        /// <summary>
        /// Sequence numbers 0 to 52 continue through every nested RenderFragment. They must remain
        /// unique, constant literals so Blazor can match frames between renders. Inserting an
        /// element means choosing unused numbers; shifting existing ones disturbs diffing.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR054_ConPlThoASBrulur // b87");
            builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
                titre.AddContent(3, new MarkupString(TR054_titre.Localized))));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", new RenderFragment(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR054_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                // The subtitle is rendered as markup inside an h2 with class app-fs-4, so the
                // resource text may itself carry inline HTML.
                contenu.AddContent(13, new MarkupString(TR054_soustitre.Localized));
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", new RenderFragment(fondBlanc =>
                {
                    // start="7" makes the single list item display as number 7 instead of 1,
                    // continuing a numbering that does not begin on this page. Adding a second li
                    // here would number it 8.
                    fondBlanc.OpenElement(17, "ol");
                    fondBlanc.AddAttribute(18, "start", "7");
                    fondBlanc.OpenElement(19, "li");
                    // The instruction text comes from a key shared with other pages and is
                    // injected as HTML inside the list item.
                    fondBlanc.AddContent(20, new MarkupString(TR054_fondBlancContenu.Localized));
                    fondBlanc.CloseElement();
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(21, "\r\n\r\n    ");

                contenu.OpenComponent<Accordeon>(22);
                contenu.AddComponentParameter(23, "Type", Accordeon.TypeAccordeon.Base);
                contenu.AddComponentParameter(24, "Id", "accordeonSignesEtSymptomes");
                contenu.AddComponentParameter(25, "Titre", TR054_accordeonTitre.Localized);
                // The panel content is raw HTML from a shared key, so formatting lives in the
                // resource rather than here.
                contenu.AddAttribute(26, "ChildContent", new RenderFragment(accordeon =>
                    accordeon.AddContent(27, new MarkupString(TR054_accordeonContenu.Localized))));
                contenu.CloseComponent();
                contenu.AddMarkupContent(28, "\r\n\r\n    ");

                // The question block holds the answers in the order they are added below;
                // reordering these calls reorders the buttons.
                contenu.OpenComponent<NavReponseBloc>(29);
                contenu.AddComponentParameter(30, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
                contenu.AddComponentParameter(31, "AvecPrecisionContinuer", true);
                contenu.AddComponentParameter(32, "QuestionLigne1", TR054_question.Localized);
                contenu.AddAttribute(33, "ChildContent", new RenderFragment(reponses =>
                {
                    reponses.OpenComponent<NavReponse>(34);
                    reponses.AddComponentParameter(35, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(36, "Texte", TR054_reponse1.Localized);
                    // Each answer's Href is a bare route name. This first answer leads to the page
                    // named TR079_ConPlThoASBrulThermFin.
                    reponses.AddComponentParameter(37, "Href", "TR079_ConPlThoASBrulThermFin");
                    reponses.CloseComponent();
                    reponses.AddMarkupContent(38, "\r\n            ");

                    reponses.OpenComponent<NavReponse>(39);
                    reponses.AddComponentParameter(40, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(41, "Texte", TR054_reponse2.Localized);
                    reponses.AddComponentParameter(42, "Href", "TR080_ConPlThoASBrulChimFin");
                    reponses.CloseComponent();
                    reponses.AddMarkupContent(43, "\r\n            ");

                    // The third and fourth answers follow the same pattern. Each Texte key matches
                    // its target route by position: reponse3 leads to the TR081 page and reponse4
                    // to the TR082 page.
                    reponses.OpenComponent<NavReponse>(44);
                    reponses.AddComponentParameter(45, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(46, "Texte", TR054_reponse3.Localized);
                    reponses.AddComponentParameter(47, "Href", "TR081_ConPlThoASBrulElectFin");
                    reponses.CloseComponent();
                    reponses.AddMarkupContent(48, "\r\n            ");

                    reponses.OpenComponent<NavReponse>(49);
                    reponses.AddComponentParameter(50, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(51, "Texte", TR054_reponse4.Localized);
                    reponses.AddComponentParameter(52, "Href", "TR082_ConPlThoASBrulInhalFin");
                    reponses.CloseComponent();
                }));
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
