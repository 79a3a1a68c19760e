/*
 * Renders the /M036_ConASDiffResp page, a question step that offers three follow-up pages.
 * BuildRenderTree emits a TitrePage heading, then a ZoneContenu holding a bracketed note, a
 * signs-and-symptoms accordion and a NavReponseBloc. Inside that block, each NavReponse pairs a
 * localized answer with a target page. All text is read from the injected resource manager at
 * render time through the LocalizedString properties. The page handles no events itself, so what
 * happens when an answer is chosen rests with NavReponse.
 */
using Secourisme.Data;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Resources.Languages;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Medical.Conscient.AppSec
{
    [Route("/M036_ConASDiffResp")]
    public class M036_ConASDiffResp : ComponentBase
    {
        [Inject]
        private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private DBContext _context { get; set; }

        /// <summary>
        /// Source of every localized property below.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }

		#region Localisation

		public LocalizedString M036_titre => new(() => _resourceManager["Commun_ConscAS-titre"] ?? "");

		public LocalizedString M036_precision => new(() => _resourceManager["M036_ConASDiffResp-precision"] ?? "");

		/// <summary>
		/// Unlike the other properties, this one has no ?? fallback and wraps the text in bold
		/// tags. When the lookup returns null, string concatenation treats it as empty, so the
		/// title becomes just &lt;b&gt;&lt;/b&gt;.
		/// </summary>
		public LocalizedString M036_accordeonTitre => new(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");

		public LocalizedString M036_accordeonContenu => new(() => _resourceManager["M036_ConASDiffResp-accordeon-contenu"] ?? "");

		public LocalizedString M036_question => new(() => _resourceManager["M036_ConASDiffResp-question1"] ?? "");

		public LocalizedString M036_reponse1 => new(() => _resourceManager["M036_ConASDiffResp-reponse1"] ?? "");

		public LocalizedString M036_reponse2 => new(() => _resourceManager["M036_ConASDiffResp-reponse2"] ?? "");

		/// <summary>
		/// Uses the shared Commun-non-continuer key, so the wording of this answer follows every
		/// other page that shows that entry.
		/// </summary>
		public LocalizedString M036_reponse3 => new(() => _resourceManager["Commun-non-continuer"] ?? "");

		#endregion

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The literal sequence numbers rise through the nested fragments, and the renderer
            // compares renders by them, so a new frame needs its own fixed number.
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "M036_ConASDiffResp // b51");
            builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
            {
                // The title renders as raw HTML through MarkupString.
                titre.AddContent(3, new MarkupString(M036_titre.Localized));
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", new RenderFragment(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", M036_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenComponent<Accordeon>(11);
                contenu.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
                contenu.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
                contenu.AddComponentParameter(14, "Titre", M036_accordeonTitre.Localized);
                contenu.AddAttribute(15, "ChildContent", new RenderFragment(accordeon =>
                {
                    // The accordion body is resource markup rendered as HTML, not as escaped text.
                    accordeon.AddContent(16, new MarkupString(M036_accordeonContenu.Localized));
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(17, "\r\n\r\n    ");

                contenu.OpenComponent<NavReponseBloc>(18);
                contenu.AddComponentParameter(19, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
                contenu.AddComponentParameter(20, "AvecPrecisionContinuer", true);
                contenu.AddComponentParameter(21, "QuestionLigne1", M036_question.Localized);
                // Answers render top to bottom in the order they are emitted. Each Href is a page
                // name without a leading slash, written like the Route templates on these pages.
                contenu.AddAttribute(22, "ChildContent", new RenderFragment(reponses =>
                {
                    reponses.OpenComponent<NavReponse>(23);
                    reponses.AddComponentParameter(24, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(25, "Texte", M036_reponse1.Localized);
                    reponses.AddComponentParameter(26, "Href", "M049_ConASDifResDoulThorFin");
                    reponses.CloseComponent();
                    reponses.AddMarkupContent(27, "\r\n            ");

                    reponses.OpenComponent<NavReponse>(28);
                    reponses.AddComponentParameter(29, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(30, "Texte", M036_reponse2.Localized);
                    // Unlike the other two targets, this one carries an extra path segment after
                    // the page name.
                    reponses.AddComponentParameter(31, "Href", "M047_ConASAllergAnaphFin/6");
                    reponses.CloseComponent();
                    reponses.AddMarkupContent(32, "\r\n            ");

                    reponses.OpenComponent<NavReponse>(33);
                    reponses.AddComponentParameter(34, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(35, "Texte", M036_reponse3.Localized);
                    reponses.AddComponentParameter(36, "Href", "M048_ConASDiffRespFin");
                    reponses.CloseComponent();
                }));
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
