/*
 * Renders a page of the first-aid decision flow as a hand-built Blazor render tree, using the same
 * lazy LocalizedString pattern. The constructor stores lambdas over resource keys, and
 * BuildRenderTree reads them after injection has set _resourceManager. The page shows a title, a
 * bracketed precision, and an accordion whose body adds a bold-word note after the symptom text.
 * It ends with a yes/no question whose two answers link to separate end pages.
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
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Traumatique.Conscient.SaignementImportant
{
    [Route($"/TR062_ConSaignImpASEngelur")]
    public class TR062_ConSaignImpASEngelur : ComponentBase
    {
        public LocalizedString TR062_titre { get; }
        public LocalizedString TR062_precision1 { get; }
        public LocalizedString TR062_accordeonTitre { get; }
        public LocalizedString TR062_accordeonContenu { get; }
        public LocalizedString TR062_precision2Mot { get; }
        public LocalizedString TR062_precision2Texte { get; }
        public LocalizedString TR062_question { get; }
        public LocalizedString TR062_reponse1 { get; }
        public LocalizedString TR062_reponse2 { get; }

        /// <summary>
        /// The lambdas are stored, not evaluated, since _resourceManager is still unset during
        /// construction. A missing key yields empty text through the "?? \"\"" fallback.
        /// </summary>
        public TR062_ConSaignImpASEngelur()
        {
            TR062_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
            TR062_precision1 = new LocalizedString(() => _resourceManager["TR062_ConSaignImpASEngelur-precision1"] ?? "");
            TR062_accordeonTitre = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            TR062_accordeonContenu = new LocalizedString(() => _resourceManager["Commun_ConASEngelur-accordeon-contenu"] ?? "");
            // No fallback is needed for the concatenation: a null note resource still produces
            // "<b></b>".
            TR062_precision2Mot = new LocalizedString(() => "<b>" + _resourceManager["Commun-note"] + "</b>");
            TR062_precision2Texte = new LocalizedString(() => _resourceManager["Commun_ConASEngelur-precision2-texte"] ?? "");
            TR062_question = new LocalizedString(() => _resourceManager["Commun_ConASEngelur-question"] ?? "");
            TR062_reponse1 = new LocalizedString(() => _resourceManager["Commun-oui"] ?? "");
            TR062_reponse2 = new LocalizedString(() => _resourceManager["Commun-non-continuer"] ?? "");
        }

        /// <summary>
        /// Sequence numbers run from 0 to 36 in source order. Blazor's diff relies on them staying
        /// fixed and increasing, so new frames need fresh numbers in order.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR062_ConSaignImpASEngelur // b92");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
                titre.AddContent(3, (MarkupString)TR062_titre.Localized)));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR062_precision1.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenComponent<Accordeon>(11);
                contenu.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
                contenu.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
                contenu.AddComponentParameter(14, "Titre", TR062_accordeonTitre.Localized);
                contenu.AddAttribute(15, "ChildContent", (RenderFragment)(accordeon =>
                {
                    // The symptom text renders as raw HTML. The note follows it inside the same
                    // accordion body, so it is hidden whenever the accordion is collapsed.
                    accordeon.AddContent(16, (MarkupString)TR062_accordeonContenu.Localized);
                    accordeon.AddMarkupContent(17, "\r\n            ");
                    accordeon.OpenComponent<Precision>(18);
                    // The Mot variant receives both a Mot and a Texte parameter, whereas the
                    // Crochet precision above receives only Texte.
                    accordeon.AddComponentParameter(19, "Type", Precision.TypePrecision.Mot);
                    accordeon.AddComponentParameter(20, "Mot", TR062_precision2Mot.Localized);
                    accordeon.AddComponentParameter(21, "Texte", TR062_precision2Texte.Localized);
                    accordeon.CloseComponent();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(22, "\r\n\r\n    ");

                contenu.OpenComponent<NavReponseBloc>(23);
                contenu.AddComponentParameter(24, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
                contenu.AddComponentParameter(25, "AvecPrecisionContinuer", true);
                contenu.AddComponentParameter(26, "QuestionLigne1", TR062_question.Localized);
                contenu.AddAttribute(27, "ChildContent", (RenderFragment)(reponses =>
                {
                    // The first answer takes 28–31 (NavReponse plus three parameters). The
                    // separator takes 32, and the second answer starts at 33 and ends at 36.
                    AjouterReponse(reponses, 28, TR062_reponse1.Localized, "TR095_ConSaignImpASEngHypoFin");
                    reponses.AddMarkupContent(32, "\r\n            ");
                    AjouterReponse(reponses, 33, TR062_reponse2.Localized, "TR096_ConSaignImpASEngSansHypoFin");
                }));
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Adds one NavReponse at sequence through sequence+3. The caller must leave those four
        /// numbers free and pass a constant so the diff sees the same numbers on each render.
        /// </summary>
        private static void AjouterReponse(RenderTreeBuilder builder, int sequence, string texte, string href)
        {
            builder.OpenComponent<NavReponse>(sequence);
            builder.AddComponentParameter(sequence + 1, "Type", NavReponse.TypeNavReponse.Base);
            builder.AddComponentParameter(sequence + 2, "Texte", texte);
            builder.AddComponentParameter(sequence + 3, "Href", href);
            builder.CloseComponent();
        }

        [Inject]
        private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;

        [Inject]
        private IJSRuntime JSRuntime { get; set; } = default!;

        [Inject]
        private DBContext _context { get; set; } = default!;

        /// <summary>
        /// Blazor injects this after construction. The stored LocalizedString lambdas depend on it
        /// being set before BuildRenderTree reads .Localized.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; } = default!;

        [Inject]
        private NavigationManager _navigationManager { get; set; } = default!;
    }
}
