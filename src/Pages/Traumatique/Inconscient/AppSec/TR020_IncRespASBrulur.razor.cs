/*
 * Renders a routed page with a precision note, an intervention heading, a single numbered
 * white-panel item, a collapsible signs-and-symptoms section, and a question with four fixed
 * answers. The constructor defers each resource lookup into a LocalizedString, and BuildRenderTree
 * reads them while rendering, inserting most as raw markup. Unlike TR017_IncRespAppSec, which
 * links here, the answers are written out as four NavReponse components with literal routes. There
 * is no list, no initialization step and no sorting.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Composants.Entites;
using Secourisme.Components.Composants.Enums;
using Secourisme.Components.Layout;
using static Secourisme.Components.Composants.Accordeon;
using static Secourisme.Components.Composants.NavReponse;
using static Secourisme.Components.Composants.NavReponseBloc;

namespace Secourisme.Components.Pages.Traumatique.Inconscient.AppSec
{
    [Route("/TR020_IncRespASBrulur")]
    public class TR020_IncRespASBrulur : ComponentBase
    {
        [Inject]
        private Microsoft.Extensions.Localization.IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private Secourisme.Data.DBContext _context { get; set; }

        /// <summary>
        /// Only service read by this page. Its lookups run when Localized is taken, so the text
        /// reflects the culture current at render time.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }

        public LocalizedString TR020_titre { get; }
        public LocalizedString TR020_precision { get; }
        public LocalizedString TR020_soustitre { get; }
        public LocalizedString TR020_fondBlancContenu { get; }
        public LocalizedString TR020_accordeonTitre { get; }
        public LocalizedString TR020_accordeonContenu { get; }
        public LocalizedString TR020_question { get; }
        public LocalizedString TR020_reponse1 { get; }
        public LocalizedString TR020_reponse2 { get; }
        public LocalizedString TR020_reponse3 { get; }
        public LocalizedString TR020_reponse4 { get; }

        /// <summary>
        /// Injected properties are not yet set during construction, so every lookup is captured in
        /// a lambda and runs later. Most fall back to an empty string when the key yields null.
        /// </summary>
        public TR020_IncRespASBrulur()
        {
            TR020_titre = new LocalizedString(() => _resourceManager["Commun-trau-IncRespire"] ?? "");

            TR020_precision = new LocalizedString(() => _resourceManager["TR020_IncRespASBrulur-precision"] ?? "");

            TR020_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");

            TR020_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-fondblanc-contenu"] ?? "");

            // Wraps the heading in bold tags and has no ?? fallback. A null lookup still yields
            // "<b></b>" because C# string concatenation treats null as empty.
            TR020_accordeonTitre = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            TR020_accordeonContenu = new LocalizedString(() => _resourceManager["Commun-Brulur-SignesSymptomes"] ?? "");

            TR020_question = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-question"] ?? "");
            TR020_reponse1 = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-reponse1"] ?? "");
            TR020_reponse2 = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-reponse2"] ?? "");
            TR020_reponse3 = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-reponse3"] ?? "");
            TR020_reponse4 = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-reponse4"] ?? "");
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            // Literal page label passed to TitrePage; unlike the other texts, it does not go
            // through the resource manager.
            builder.AddComponentParameter(1, "nomPage", "TR020_IncRespASBrulur // b87");
            builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
            {
                titre.AddContent(3, new MarkupString(TR020_titre.Localized));
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", new RenderFragment(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR020_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                contenu.AddContent(13, new MarkupString(TR020_soustitre.Localized));
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", new RenderFragment(fondBlanc =>
                {
                    fondBlanc.OpenElement(17, "ol");
                    // Here the content is wrapped in exactly one li, so the resource supplies a
                    // single item, which start=7 numbers as 7.
                    fondBlanc.AddAttribute(18, "start", "7");
                    fondBlanc.OpenElement(19, "li");
                    fondBlanc.AddContent(20, new MarkupString(TR020_fondBlancContenu.Localized));
                    fondBlanc.CloseElement();
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(21, "\r\n\r\n    ");

                contenu.OpenComponent<Accordeon>(22);
                contenu.AddComponentParameter(23, "Type", TypeAccordeon.Base);
                contenu.AddComponentParameter(24, "Id", "accordeonSignesEtSymptomes");
                contenu.AddComponentParameter(25, "Titre", TR020_accordeonTitre.Localized);
                contenu.AddAttribute(26, "ChildContent", new RenderFragment(accordeon =>
                {
                    // Accordion body is raw HTML from the resource, so its markup, such as lists
                    // or emphasis, is rendered as-is.
                    accordeon.AddContent(27, new MarkupString(TR020_accordeonContenu.Localized));
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(28, "\r\n\r\n    ");

                contenu.OpenComponent<NavReponseBloc>(29);
                contenu.AddComponentParameter(30, "Type", TypeNavReponseBloc.Base);
                contenu.AddComponentParameter(31, "AvecPrecisionContinuer", true);
                contenu.AddComponentParameter(32, "QuestionLigne1", TR020_question.Localized);
                // Four answers in fixed order with no sorting. Each Href is a relative route
                // string that has to equal the Route of its target page, and each Texte is read at
                // render time.
                contenu.AddAttribute(33, "ChildContent", new RenderFragment(reponses =>
                {
                    reponses.OpenComponent<NavReponse>(34);
                    reponses.AddComponentParameter(35, "Type", TypeNavReponse.Base);
                    reponses.AddComponentParameter(36, "Texte", TR020_reponse1.Localized);
                    reponses.AddComponentParameter(37, "Href", "TR043_IncRespASBrulThermFin");
                    reponses.CloseComponent();
                    // Whitespace text between components has its own sequence number, which is why
                    // the numbers between answers skip by one.
                    reponses.AddMarkupContent(38, "\r\n            ");

                    reponses.OpenComponent<NavReponse>(39);
                    reponses.AddComponentParameter(40, "Type", TypeNavReponse.Base);
                    reponses.AddComponentParameter(41, "Texte", TR020_reponse2.Localized);
                    reponses.AddComponentParameter(42, "Href", "TR044_IncRespASBrulChimFin");
                    reponses.CloseComponent();
                    reponses.AddMarkupContent(43, "\r\n            ");

                    reponses.OpenComponent<NavReponse>(44);
                    reponses.AddComponentParameter(45, "Type", TypeNavReponse.Base);
                    reponses.AddComponentParameter(46, "Texte", TR020_reponse3.Localized);
                    reponses.AddComponentParameter(47, "Href", "TR045_IncRespASBrulElectFin");
                    reponses.CloseComponent();
                    reponses.AddMarkupContent(48, "\r\n            ");

                    reponses.OpenComponent<NavReponse>(49);
                    reponses.AddComponentParameter(50, "Type", TypeNavReponse.Base);
                    reponses.AddComponentParameter(51, "Texte", TR020_reponse4.Localized);
                    reponses.AddComponentParameter(52, "Href", "TR046_IncRespASBrulInhalFin");
                    reponses.CloseComponent();
                }));
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
