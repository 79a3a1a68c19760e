/*
 * Renders one step of a question-driven first-aid flow as a routable Blazor page whose markup is
 * built by hand in BuildRenderTree. Its text comes from resource keys wrapped in LocalizedString
 * objects that are created in the constructor and read only during rendering. The page shows a
 * title, a precision note, a heading, a numbered block starting at 5, and a two-line yes/no
 * question. The yes answer links to M006_ConObsAduSon and the no answer to M009_ConObsAduSansSon.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Secourisme.Data;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using static Secourisme.Components.Composants.NavReponse;
using static Secourisme.Components.Composants.Precision;
using static Secourisme.Components.Composants.NavReponseBloc;
using static Secourisme.Components.Composants.Modale;
namespace Secourisme.Components.Pages.Medical.Conscient.Obstruction
{
    /// <summary>
    /// The route matches the class name, and sibling pages link here by that exact string, so
    /// renaming the route breaks their Href values.
    /// </summary>
    [Route("/M005_ConObsAdulte")]
    public class M005_ConObsAdulte : ComponentBase
    {
        // Services injectés
        [Inject] private Microsoft.Extensions.Localization.IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }

        // Propriétés
        public LocalizedString M005_titre { get; }
        public LocalizedString M005_precision { get; }
        public LocalizedString M005_soustitre { get; }
        public LocalizedString M005_zoneblanc { get; }
        public LocalizedString M005_question1 { get; }
        public LocalizedString M005_question2 { get; }
        public LocalizedString M005_navreponse1 { get; }
        public LocalizedString M005_navreponse2 { get; }

        
        // Constructeur
        public M005_ConObsAdulte()
        {
            // Each lambda is deferred because [Inject] properties such as _resourceManager are
            // still null while the constructor runs and are set only afterwards; the lookup
            // happens whenever Localized is read during rendering, and a null result becomes an
            // empty string.
            M005_titre = new LocalizedString(() => _resourceManager["M005_ConObsAdulte-titre"] ?? "");
            M005_precision = new LocalizedString(() => _resourceManager["M005_ConObsAdulte-precision"] ?? "");
            M005_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            M005_zoneblanc = new LocalizedString(() => _resourceManager["M005_ConObsAdulte-zoneblanc-contenu"] ?? "");
            M005_question1 = new LocalizedString(() => _resourceManager["M005_ConObsAdulte-question1"] ?? "");
            M005_question2 = new LocalizedString(() => _resourceManager["M005_ConObsAdulte-question2"] ?? "");
            M005_navreponse1 = new LocalizedString(() => _resourceManager["Commun-oui"] ?? "");
            M005_navreponse2 = new LocalizedString(() => _resourceManager["Commun-non"] ?? "");
        }

        // Rendu
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed literals in ascending order, because Blazor's diffing
            // matches frames across renders by them; a new frame needs a new literal, never a
            // computed value.
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "M005_ConObsAdulte // b10");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // MarkupString inserts the resource text as raw HTML, so tags inside the
                // translation are rendered rather than escaped.
                titre.AddContent(3, new MarkupString(M005_titre.Localized));
            }));
            builder.CloseComponent();
            // Adds whitespace between the components.
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", M005_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                contenu.AddContent(13, new MarkupString(M005_soustitre.Localized));
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
                {
                    zone.OpenElement(17, "ol");
                    // Numbering starts at 5, so the single li shows as item 5; M006 uses 6 and
                    // M007 takes its start from its route.
                    zone.AddAttribute(18, "start", "5");
                    zone.OpenElement(19, "li");
                    zone.AddContent(20, new MarkupString(M005_zoneblanc.Localized));
                    zone.CloseElement();
                    zone.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(21, "\r\n\r\n    ");

                contenu.OpenComponent<NavReponseBloc>(22);
                // DeuxLignes goes with both QuestionLigne1 and QuestionLigne2, while M006 uses the
                // Base type with only the first line.
                contenu.AddComponentParameter(23, "Type", TypeNavReponseBloc.DeuxLignes);
                contenu.AddComponentParameter(24, "QuestionLigne1", M005_question1.Localized);
                contenu.AddComponentParameter(25, "QuestionLigne2", M005_question2.Localized);
                contenu.AddComponentParameter(26, "AvecPrecisionContinuer", true);
                contenu.AddAttribute(27, "ChildContent", (RenderFragment)(reponses =>
                {
                    reponses.OpenComponent<NavReponse>(28);
                    reponses.AddComponentParameter(29, "Type", TypeNavReponse.Base);
                    reponses.AddComponentParameter(30, "Texte", M005_navreponse1.Localized);
                    // The yes answer (Commun-oui) goes to M006_ConObsAduSon and the no answer
                    // (Commun-non) goes to M009_ConObsAduSansSon. The two buttons render in the
                    // order they are added here.
                    reponses.AddComponentParameter(31, "Href", "M006_ConObsAduSon");
                    reponses.CloseComponent();
                    reponses.AddMarkupContent(32, "\r\n            ");
                    reponses.OpenComponent<NavReponse>(33);
                    reponses.AddComponentParameter(34, "Type", TypeNavReponse.Base);
                    reponses.AddComponentParameter(35, "Texte", M005_navreponse2.Localized);
                    reponses.AddComponentParameter(36, "Href", "M009_ConObsAduSansSon");
                    reponses.CloseComponent();
                }));
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
