/*
 * Renders one step of a branching questionnaire as a Blazor page: a title, a precision note of the
 * Crochet type, a collapsible signs-and-symptoms panel, and a question with two answer links. All
 * visible text comes from resource keys read through the injected localization manager. Each key
 * is wrapped in a LocalizedString in the constructor and read through its Localized property while
 * the render tree is built. The tree is written by hand with fixed sequence numbers, and each
 * answer links to a different follow-up page.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Resources.Languages;
using Secourisme.Data;
using Microsoft.Extensions.Localization;
using LocalizationResourceManager.Maui;
using Microsoft.JSInterop;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax
{
    /// <summary>
    /// The route template is the literal class name, so renaming the class does not change the URL;
    /// the two must be kept in step by hand.
    /// </summary>
    [Route("/TR053_ConPlThoASYeux")]
    public class TR053_ConPlThoASYeux : ComponentBase
    {
        public LocalizedString TR053_titre { get; }
        public LocalizedString TR053_precision { get; }
        public LocalizedString TR053_accordeonTitre { get; }
        public LocalizedString TR053_accordeonContenu { get; }
        public LocalizedString TR053_question { get; }
        public LocalizedString TR053_reponse1 { get; }
        public LocalizedString TR053_reponse2 { get; }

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
        /// Each lookup sits inside a lambda, so _resourceManager is not read here, where it is
        /// still unset, but later, when Localized is requested during rendering. Keys beginning
        /// with Commun are shared with other pages, so editing their resource text changes those
        /// pages too.
        /// </summary>
        public TR053_ConPlThoASYeux()
        {
            TR053_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
            TR053_precision = new LocalizedString(() => _resourceManager["TR053_ConPlThoASYeux-precision"] ?? "");
            // Unlike the other strings, this one has no null fallback: a missing key concatenates
            // as empty and yields "<b></b>", an empty bold title rather than no title.
            TR053_accordeonTitre = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            TR053_accordeonContenu = new LocalizedString(() => _resourceManager["Commun_ASYeux-signes-symptomes"] ?? "");
            TR053_question = new LocalizedString(() => _resourceManager["Commun_ASYeux-question"] ?? "");
            TR053_reponse1 = new LocalizedString(() => _resourceManager["Commun_ASYeux-reponse1"] ?? "");
            TR053_reponse2 = new LocalizedString(() => _resourceManager["Commun_ASYeux-reponse2"] ?? "");
        }

        /// <summary>
        /// Sequence numbers run 0 to 31 across the nested fragments and must stay unique and
        /// unchanging for each call site, because Blazor's diffing matches frames by them; a new
        /// element needs fresh numbers, not renumbered old ones.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR053_ConPlThoASYeux // b84");
            // MarkupString inserts the resource text as raw HTML, so tags stored in the resource
            // are rendered rather than shown as text.
            builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
                titre.AddContent(3, new MarkupString(TR053_titre.Localized))));
            builder.CloseComponent();
            // Whitespace-only markup mirrors the line breaks between elements; it affects spacing
            // in inline layouts only.
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", new RenderFragment(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR053_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenComponent<Accordeon>(11);
                contenu.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
                contenu.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
                contenu.AddComponentParameter(14, "Titre", TR053_accordeonTitre.Localized);
                // The panel body is also raw HTML from a shared resource key. The fixed Id is safe
                // only while the page holds a single accordion.
                contenu.AddAttribute(15, "ChildContent", new RenderFragment(accordeon =>
                    accordeon.AddContent(16, new MarkupString(TR053_accordeonContenu.Localized))));
                contenu.CloseComponent();
                contenu.AddMarkupContent(17, "\r\n\r\n    ");

                contenu.OpenComponent<NavReponseBloc>(18);
                contenu.AddComponentParameter(19, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
                contenu.AddComponentParameter(20, "AvecPrecisionContinuer", true);
                contenu.AddComponentParameter(21, "QuestionLigne1", TR053_question.Localized);
                // The order of the NavReponse children is the order in which the answers appear
                // under the question.
                contenu.AddAttribute(22, "ChildContent", new RenderFragment(reponses =>
                {
                    reponses.OpenComponent<NavReponse>(23);
                    reponses.AddComponentParameter(24, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(25, "Texte", TR053_reponse1.Localized);
                    // Href is a bare route name without a leading slash, naming the page reached
                    // by choosing this answer.
                    reponses.AddComponentParameter(26, "Href", "TR077_ConPlThoASYeuxCorpEtrangFin");
                    reponses.CloseComponent();
                    reponses.AddMarkupContent(27, "\r\n            ");

                    reponses.OpenComponent<NavReponse>(28);
                    reponses.AddComponentParameter(29, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(30, "Texte", TR053_reponse2.Localized);
                    reponses.AddComponentParameter(31, "Href", "TR078_ConPlThoASYeuxBrulChimFin");
                    reponses.CloseComponent();
                }));
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
