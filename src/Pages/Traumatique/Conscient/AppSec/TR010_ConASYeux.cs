/*
 * Renders a question page with a title, a precision note, a collapsible signs-and-symptoms panel
 * and two fixed navigation answers, each bound to its own route. As on the area list page, each
 * text is a LocalizedString whose lambda reads the injected resource manager only when Localized
 * is read. There is no initialization step: every value is resolved inside BuildRenderTree, so
 * each render uses the current culture.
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


namespace Secourisme.Components.Pages.Traumatique.Conscient.AppSec
{
    [Route("/TR010_ConASYeux")]
    public class TR010_ConASYeux : ComponentBase
    {
        #region Textes

        public LocalizedString TR010_titre { get; }
        public LocalizedString TR010_precision { get; }
        public LocalizedString TR010_accordeonTitre { get; }
        public LocalizedString TR010_accordeonContenu { get; }
        public LocalizedString TR010_question { get; }
        public LocalizedString TR010_reponse1 { get; }
        public LocalizedString TR010_reponse2 { get; }

        #endregion

        #region Injections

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

        #endregion

        #region constructeurs
        /// <summary>
        /// Only stores lambdas; _resourceManager is still null until injection, and none of the
        /// lambdas runs here.
        /// </summary>
        public TR010_ConASYeux()
        {
            TR010_titre = new LocalizedString(() => _resourceManager["Commun-trau-con"] ?? "");
            TR010_precision = new LocalizedString(() => _resourceManager["TR010_ConASYeux-precision"] ?? "");
            // Wraps the heading in bold tags. There is no ?? fallback, but C# string concatenation
            // treats a null lookup as empty, so a missing key yields "<b></b>".
            TR010_accordeonTitre = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            TR010_accordeonContenu = new LocalizedString(() => _resourceManager["Commun_ASYeux-signes-symptomes"] ?? "");
            TR010_question = new LocalizedString(() => _resourceManager["Commun_ASYeux-question"] ?? "");
            TR010_reponse1 = new LocalizedString(() => _resourceManager["Commun_ASYeux-reponse1"] ?? "");
            TR010_reponse2 = new LocalizedString(() => _resourceManager["Commun_ASYeux-reponse2"] ?? "");
        }
        #endregion

        #region Affichage

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The integer arguments are Blazor sequence numbers; each call site keeps a fixed
            // number, rising through the nested fragments, so that diffing matches frames between
            // renders.
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR010_ConASYeux // b84");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                titre.AddContent(3, (MarkupString)TR010_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR010_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenComponent<Accordeon>(11);
                contenu.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
                // The Id is a fixed literal, so it is identical on every render of this page.
                contenu.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
                contenu.AddComponentParameter(14, "Titre", TR010_accordeonTitre.Localized);
                contenu.AddAttribute(15, "ChildContent", (RenderFragment)(accordeon =>
                {
                    // The MarkupString cast renders the resource text as raw HTML instead of
                    // escaping it.
                    accordeon.AddContent(16, (MarkupString)TR010_accordeonContenu.Localized);
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(17, "\r\n\r\n    ");

                contenu.OpenComponent<NavReponseBloc>(18);
                contenu.AddComponentParameter(19, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
                contenu.AddComponentParameter(20, "AvecPrecisionContinuer", true);
                contenu.AddComponentParameter(21, "QuestionLigne1", TR010_question.Localized);
                contenu.AddAttribute(22, "ChildContent", (RenderFragment)(reponses =>
                {
                    // Two answers are written out in full, unlike the list-driven answers of the
                    // area list page. Their Href values are route names without a leading slash,
                    // and their texts come from the two reponse keys.
                    reponses.OpenComponent<NavReponse>(23);
                    reponses.AddComponentParameter(24, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(25, "Texte", TR010_reponse1.Localized);
                    reponses.AddComponentParameter(26, "Href", "TR030_ConASYeuxCorpEtrangFin");
                    reponses.CloseComponent();
                    reponses.AddMarkupContent(27, "\r\n            ");
                    reponses.OpenComponent<NavReponse>(28);
                    reponses.AddComponentParameter(29, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(30, "Texte", TR010_reponse2.Localized);
                    reponses.AddComponentParameter(31, "Href", "TR031_ConASYeuxBrulChimFin");
                    reponses.CloseComponent();
                }));
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }

        #endregion
    }
}
