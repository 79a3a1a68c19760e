/*
 * Builds a Blazor page with a title, a bracketed note, a collapsible section of signs and
 * symptoms, and a question with two fixed answers. Each answer links to another page by its route
 * name. All text comes from the injected resource manager through LocalizedString lambdas that are
 * evaluated at render time.
 */
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;

namespace Secourisme.Components.Pages.Traumatique.Conscient.SaignementImportant
{
    /// <summary>
    /// This route is the target of TR029's eyes answer.
    /// </summary>
    [Route("/TR060_ConSaignImpASYeux")]
    public class TR060_ConSaignImpASYeux : ComponentBase
    {
        [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        [Inject] IJSRuntime JSRuntime { get; set; }

        [Inject] DBContext _context { get; set; }
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject] private NavigationManager _navigationManager { get; set; }

        public LocalizedString TR060_titre { get; }
        public LocalizedString TR060_precision { get; }
        public LocalizedString TR060_accordeonTitre { get; }
        public LocalizedString TR060_accordeonContenu { get; }
        public LocalizedString TR060_question { get; }
        public LocalizedString TR060_reponse1 { get; }
        public LocalizedString TR060_reponse2 { get; }

        /// <summary>
        /// Lookups are wrapped in lambdas because _resourceManager is injected only after
        /// construction; reading it here would find it unset.
        /// </summary>
        public TR060_ConSaignImpASYeux()
        {
            TR060_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
            TR060_precision = new LocalizedString(() => _resourceManager["TR060_ConSaignImpASYeux-precision"] ?? "");
            // The title is wrapped in bold tags and has no empty-string fallback; a missing key
            // interpolates as nothing and yields "<b></b>".
            TR060_accordeonTitre = new LocalizedString(() => $"<b>{_resourceManager["Commun-signes-symptomes"]}</b>");
            TR060_accordeonContenu = new LocalizedString(() => _resourceManager["Commun_ASYeux-signes-symptomes"] ?? "");
            TR060_question = new LocalizedString(() => _resourceManager["Commun_ASYeux-question"] ?? "");
            TR060_reponse1 = new LocalizedString(() => _resourceManager["Commun_ASYeux-reponse1"] ?? "");
            TR060_reponse2 = new LocalizedString(() => _resourceManager["Commun_ASYeux-reponse2"] ?? "");
        }

        /// <summary>
        /// Sequence numbers are literal per source position so frames match between renders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR060_ConSaignImpASYeux // b84");
            builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
                titre.AddContent(3, new MarkupString(TR060_titre.Localized))));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", new RenderFragment(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR060_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                // The Id is a fixed string, so two accordions with this Id on one page would share
                // it.
                contenu.OpenComponent<Accordeon>(11);
                contenu.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
                contenu.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
                contenu.AddComponentParameter(14, "Titre", TR060_accordeonTitre.Localized);
                // The content goes through MarkupString, so HTML in the resource is rendered as
                // markup.
                contenu.AddAttribute(15, "ChildContent", new RenderFragment(accordeon =>
                    accordeon.AddContent(16, new MarkupString(TR060_accordeonContenu.Localized))));
                contenu.CloseComponent();
                contenu.AddMarkupContent(17, "\r\n\r\n    ");

                contenu.OpenComponent<NavReponseBloc>(18);
                contenu.AddComponentParameter(19, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
                contenu.AddComponentParameter(20, "AvecPrecisionContinuer", true);
                contenu.AddComponentParameter(21, "QuestionLigne1", TR060_question.Localized);
                // Both answers are hard-coded here; adding one means new sequence numbers above 31
                // within this fragment.
                contenu.AddAttribute(22, "ChildContent", new RenderFragment(reponses =>
                {
                    reponses.OpenComponent<NavReponse>(23);
                    reponses.AddComponentParameter(24, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(25, "Texte", TR060_reponse1.Localized);
                    // Href is a route name without the leading slash.
                    reponses.AddComponentParameter(26, "Href", "TR089_ConSaignImpASYeuxCorpEtrangFin");
                    reponses.CloseComponent();
                    reponses.AddMarkupContent(27, "\r\n            ");

                    reponses.OpenComponent<NavReponse>(28);
                    reponses.AddComponentParameter(29, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(30, "Texte", TR060_reponse2.Localized);
                    reponses.AddComponentParameter(31, "Href", "TR090_ConSaignImpASYeuxBrulChimFin");
                    reponses.CloseComponent();
                }));
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
