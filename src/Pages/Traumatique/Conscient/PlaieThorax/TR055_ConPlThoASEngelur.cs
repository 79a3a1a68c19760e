/*
 * Renders one step of a question flow: a title, a bracketed note, a collapsible panel of signs and
 * symptoms that ends with a bold-word note, and a question with two answers that each link to
 * another address. The constructor wraps every text as a resource lookup inside a lambda. The
 * lambdas run only when BuildRenderTree reads Localized, and by then Blazor has set the injected
 * _resourceManager. BuildRenderTree writes the tree by hand with RenderTreeBuilder and nests child
 * content as RenderFragment lambdas. Resource text goes in either as raw HTML through MarkupString
 * or as component parameters.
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


namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax
{
    [Route("/TR055_ConPlThoASEngelur")]
    public class TR055_ConPlThoASEngelur : ComponentBase
    {
        // Déclaration d'accès
        [Inject]
        private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject]
        private IJSRuntime JSRuntime { get; set; }
        [Inject]
        private DBContext _context { get; set; }
        /// <summary>
        /// This is the only injected service the page reads, and it reads it through the lambdas
        /// built in the constructor. Blazor sets [Inject] properties after the constructor has run,
        /// so this property is still null during construction.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject]
        private NavigationManager _navigationManager { get; set; }


        //Initialisation de l'accessibilité des ressources
        public LocalizationResourceManager.Maui.LocalizedString TR055_titre { get; }
        /// <summary>
        /// Each property holds a LocalizedString around a lambda instead of a fixed string. The
        /// lookup happens when Localized is read, so the text follows whatever culture the resource
        /// manager holds at render time.
        /// </summary>
        public LocalizationResourceManager.Maui.LocalizedString TR055_precision1 { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR055_accordeonTitre { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR055_accordeonContenu { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR055_precision2Mot { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR055_precision2Texte { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR055_question { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR055_reponse1 { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR055_reponse2 { get; }

        //Chargement des ressources
        public TR055_ConPlThoASEngelur()
        {
            // The constructor only creates lambdas, because calling them now would read
            // _resourceManager before injection. The ?? "" turns a null lookup result into an
            // empty string, so the page renders blank text instead of failing.
            TR055_titre = new LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
            TR055_precision1 = new LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["TR055_ConPlThoASEngelur-precision1"] ?? "");
            // There is no ?? here because C# string concatenation treats a null operand as empty,
            // so a null lookup yields "<b></b>".
            TR055_accordeonTitre = new LocalizationResourceManager.Maui.LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            TR055_accordeonContenu = new LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["Commun_ConASEngelur-accordeon-contenu"] ?? "");
            TR055_precision2Mot = new LocalizationResourceManager.Maui.LocalizedString(() => "<b>" + _resourceManager["Commun-note"] + "</b>");
            TR055_precision2Texte = new LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["Commun_ConASEngelur-precision2-texte"] ?? "");
            TR055_question = new LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["Commun_ConASEngelur-question"] ?? "");
            TR055_reponse1 = new LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["Commun-oui"] ?? "");
            TR055_reponse2 = new LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["Commun-non-continuer"] ?? "");
        }

        //Construction de la page
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are hard-coded and rise in source order, including across nested
            // fragments, from 0 to 36 in this method. Blazor's diffing matches nodes by them
            // between renders, so an inserted node needs its own unused literal, never a computed
            // or reused one.
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR055_ConPlThoASEngelur // b92");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // MarkupString makes Blazor insert the text as HTML without encoding it, so any
                // tags inside the resource string render as markup.
                titre.AddContent(3, new MarkupString(TR055_titre.Localized));
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");
            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenComponent<Precision>(7);
                zone.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                zone.AddComponentParameter(9, "Texte", TR055_precision1.Localized);
                zone.CloseComponent();
                zone.AddMarkupContent(10, "\r\n\r\n    ");

                zone.OpenComponent<Accordeon>(11);
                zone.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
                zone.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
                zone.AddComponentParameter(14, "Titre", TR055_accordeonTitre.Localized);
                zone.AddAttribute(15, "ChildContent", (RenderFragment)(accordeon =>
                {
                    // The panel body is the symptom text as raw HTML, followed by a note whose
                    // bold word and text come from two separate resource keys.
                    accordeon.AddContent(16, new MarkupString(TR055_accordeonContenu.Localized));
                    accordeon.AddMarkupContent(17, "\r\n            ");
                    accordeon.OpenComponent<Precision>(18);
                    accordeon.AddComponentParameter(19, "Type", Precision.TypePrecision.Mot);
                    accordeon.AddComponentParameter(20, "Mot", TR055_precision2Mot.Localized);
                    accordeon.AddComponentParameter(21, "Texte", TR055_precision2Texte.Localized);
                    accordeon.CloseComponent();
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(22, "\r\n\r\n    ");

                zone.OpenComponent<NavReponseBloc>(23);
                zone.AddComponentParameter(24, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
                zone.AddComponentParameter(25, "AvecPrecisionContinuer", true);
                zone.AddComponentParameter(26, "QuestionLigne1", TR055_question.Localized);
                zone.AddAttribute(27, "ChildContent", (RenderFragment)(reponses =>
                {
                    reponses.OpenComponent<NavReponse>(28);
                    reponses.AddComponentParameter(29, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(30, "Texte", TR055_reponse1.Localized);
                    // The first answer leads to TR083_ConPlThoASEngHypoFin and the second to
                    // TR084_ConPlThoASEngSansHypoFin. These literals must match the routes of the
                    // target pages for navigation to reach them.
                    reponses.AddComponentParameter(31, "Href", "TR083_ConPlThoASEngHypoFin");
                    reponses.CloseComponent();
                    reponses.AddMarkupContent(32, "\r\n            ");
                    reponses.OpenComponent<NavReponse>(33);
                    reponses.AddComponentParameter(34, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(35, "Texte", TR055_reponse2.Localized);
                    reponses.AddComponentParameter(36, "Href", "TR084_ConPlThoASEngSansHypoFin");
                    reponses.CloseComponent();
                }));
                zone.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
