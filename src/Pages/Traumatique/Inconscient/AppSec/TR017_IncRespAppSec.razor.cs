/*
 * Renders a routed question page and offers one navigation choice per entry in AppSecItems. The
 * constructor wraps each resource key in a deferred LocalizedString. OnInitializedAsync turns six
 * keyword strings, TypeAppSec values and route strings into a sorted list. BuildRenderTree then
 * lays out the title, a precision note, an intervention heading, numbered white-panel content, an
 * answer block built from that list, and seven Modale components. All visible text comes from the
 * injected resource manager and is mostly inserted as raw markup.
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
    [Route("/TR017_IncRespAppSec")]
    public class TR017_IncRespAppSec : ComponentBase
    {
        [Inject]
        private Microsoft.Extensions.Localization.IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private Secourisme.Data.DBContext _context { get; set; }

        /// <summary>
        /// Source of every text on this page. Each LocalizedString below reads it by key when its
        /// Localized value is taken, so the text follows the culture current at that moment.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }

        /// <summary>
        /// Starts as an empty list so the answer loop in BuildRenderTree never meets null.
        /// OnInitializedAsync replaces it with six sorted entries.
        /// </summary>
        public List<AppSecItem> AppSecItems { get; set; } = [];
        public LocalizedString TR017_titre { get; }
        public LocalizedString TR017_precision { get; }
        public LocalizedString TR017_soustitre { get; }
        public LocalizedString TR017_zoneblanc { get; }
        public LocalizedString TR017_question { get; }

        /// <summary>
        /// Keyword texts read only once, in OnInitializedAsync, to fill AppSecItem.MotCle. The
        /// resulting string is stored at that point, so a later language change does not update
        /// items already built.
        /// </summary>
        private LocalizedString TR017_reponseBruluresMotCle { get; }
        private LocalizedString TR017_reponseEngelureHypoMotCle { get; }
        private LocalizedString TR017_reponseEtatChocMotCle { get; }
        private LocalizedString TR017_reponseHemorrMotCle { get; }
        private LocalizedString TR017_reponseTeteColonneMotCle { get; }
        private LocalizedString TR017_reponseTraumExtremMotCle { get; }


        /// <summary>
        /// Relative routes for the six choices. Each must equal the Route of its target page; for
        /// example, TR017_lienBrulures matches the route declared on TR020_IncRespASBrulur.
        /// </summary>
        private string TR017_lienBrulures = "TR020_IncRespASBrulur";
        private string TR017_lienEngeluresHypotherm = "TR021_IncRespASEngelHypoFin";
        private string TR017_lienEtatChoc = "TR022_IncRespASEtatChoc";
        private string TR017_lienHemorr = "TR023_IncRespASHemorr";
        private string TR017_lienTraumTeteCol = "TR024_IncRespASTraumTeteCol";
        private string TR017_lienTraumExtrem = "TR025_IncRespASTraumExtrem";

        /// <summary>
        /// Each lookup sits in a lambda because [Inject] properties such as _resourceManager are
        /// still null while the constructor runs. The key is resolved only when Localized is read,
        /// and a null result becomes an empty string.
        /// </summary>
        public TR017_IncRespAppSec()
        {
            // The same title key is also used by TR020_IncRespASBrulur, so editing that resource
            // changes both pages.
            TR017_titre = new LocalizedString(() => _resourceManager["Commun-trau-IncRespire"] ?? "");

            TR017_precision = new LocalizedString(() => _resourceManager["TR017_IncRespAppSec-precision"] ?? "");
            TR017_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            TR017_zoneblanc = new LocalizedString(() => _resourceManager["TR017_IncRespAppSec-zoneblanc-contenu"] ?? "");
            TR017_question = new LocalizedString(() => _resourceManager["TR017_IncRespAppSec-question"] ?? "");

            TR017_reponseBruluresMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-inc-brulures-motcle"] ?? "");
            TR017_reponseEngelureHypoMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-inc-engelures-motcle"] ?? "");
            TR017_reponseEtatChocMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-inc-etatchoc-motcle"] ?? "");
            TR017_reponseHemorrMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-inc-hemorragie-motcle"] ?? "");
            TR017_reponseTeteColonneMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-inc-tetecolonne-motcle"] ?? "");
            TR017_reponseTraumExtremMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-inc-extremites-motcle"] ?? "");
        }

        /// <summary>
        /// Hand-written render tree whose sequence numbers are fixed literals per code position,
        /// letting Blazor's diff match frames between renders. Adding or moving a frame needs new
        /// numbers that stay unique and increasing within its builder.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR017_IncRespAppSec // b107");
            builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
            {
                // MarkupString inserts the resource text as raw HTML, so tags inside the
                // translation are rendered rather than escaped.
                titre.AddContent(3, new MarkupString(TR017_titre.Localized));
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", new RenderFragment(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR017_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                contenu.AddContent(13, new MarkupString(TR017_soustitre.Localized));
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", new RenderFragment(fondBlanc =>
                {
                    fondBlanc.OpenElement(17, "ol");
                    // The resource content goes straight inside this ol with no li wrapper, so any
                    // list items come from the resource markup itself. start=6 makes the numbering
                    // begin at 6.
                    fondBlanc.AddAttribute(18, "start", "6");
                    fondBlanc.AddContent(19, new MarkupString(TR017_zoneblanc.Localized));
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(20, "\r\n\r\n    ");

                contenu.OpenComponent<NavReponseBloc>(21);
                contenu.AddComponentParameter(22, "Type", TypeNavReponseBloc.Base);
                contenu.AddComponentParameter(23, "QuestionLigne1", TR017_question.Localized);
                contenu.AddComponentParameter(24, "AvecPrecisionContinuer", true);
                contenu.AddAttribute(25, "ChildContent", new RenderFragment(reponses =>
                {
                    // One AppSec component per item, in sorted order. Sequence numbers 26 to 28
                    // repeat on each iteration because they identify the code position, not the
                    // item.
                    foreach (AppSecItem item in AppSecItems)
                    {
                        reponses.OpenComponent<Secourisme.Components.Composants.AppSec>(26);
                        reponses.AddComponentParameter(27, "Type", item.Type);
                        reponses.AddComponentParameter(28, "Href", item.Href);
                        reponses.CloseComponent();
                    }
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(29, "\r\n\r\n    ");

                // Seven Modale components are rendered on every pass, one per type, regardless of
                // the contents of AppSecItems.
                contenu.OpenComponent<Modale>(30);
                contenu.AddComponentParameter(31, "Type", Modale.TypeModale.SAMPLE);
                contenu.CloseComponent();
                contenu.AddMarkupContent(32, "\r\n    ");
                contenu.OpenComponent<Modale>(33);
                contenu.AddComponentParameter(34, "Type", Modale.TypeModale.Brulures);
                contenu.CloseComponent();
                contenu.AddMarkupContent(35, "\r\n    ");
                contenu.OpenComponent<Modale>(36);
                contenu.AddComponentParameter(37, "Type", Modale.TypeModale.EngeluresHypothermie);
                contenu.CloseComponent();
                contenu.AddMarkupContent(38, "\r\n    ");
                contenu.OpenComponent<Modale>(39);
                contenu.AddComponentParameter(40, "Type", Modale.TypeModale.EtatChoc);
                contenu.CloseComponent();
                contenu.AddMarkupContent(41, "\r\n    ");
                contenu.OpenComponent<Modale>(42);
                contenu.AddComponentParameter(43, "Type", Modale.TypeModale.Hemorragie);
                contenu.CloseComponent();
                contenu.AddMarkupContent(44, "\r\n    ");
                contenu.OpenComponent<Modale>(45);
                contenu.AddComponentParameter(46, "Type", Modale.TypeModale.TeteColonne);
                contenu.CloseComponent();
                contenu.AddMarkupContent(47, "\r\n    ");
                contenu.OpenComponent<Modale>(48);
                contenu.AddComponentParameter(49, "Type", Modale.TypeModale.Extremites);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Builds the choices before the first render. Each pairs a keyword, a TypeAppSec value
        /// passed to the AppSec component, and a route from the fields above.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {

            AppSecItems =
            [
                new AppSecItem()
                {
                    MotCle = TR017_reponseBruluresMotCle.Localized,
                    Type = TypeAppSec.TrIncResp_Brulures,
                    Href = TR017_lienBrulures
                },

                new AppSecItem()
                {
                    MotCle = TR017_reponseEngelureHypoMotCle.Localized,
                    Type = TypeAppSec.TrIncResp_EngeluresHypo,
                    Href = TR017_lienEngeluresHypotherm
                },

                new AppSecItem()
                {
                    MotCle = TR017_reponseEtatChocMotCle.Localized,
                    Type = TypeAppSec.TrIncResp_EtatChoc,
                    Href = TR017_lienEtatChoc
                },

                new AppSecItem()
                {
                    MotCle = TR017_reponseHemorrMotCle.Localized,
                    Type = TypeAppSec.TrIncResp_Hemorragie,
                    Href = TR017_lienHemorr
                },

                new AppSecItem()
                {
                    MotCle = TR017_reponseTeteColonneMotCle.Localized,
                    Type = TypeAppSec.TrIncResp_TeteColonne,
                    Href = TR017_lienTraumTeteCol
                },

                new AppSecItem()
                {
                    MotCle = TR017_reponseTraumExtremMotCle.Localized,
                    Type = TypeAppSec.TrIncResp_Extremites,
                    Href = TR017_lienTraumExtrem
                }
            ];

            // Display order is set by AppSecItem's default comparison, not by the order written
            // above. List.Sort is not stable, so items that compare equal may appear in any order.
            AppSecItems.Sort();
        }
    }
}
