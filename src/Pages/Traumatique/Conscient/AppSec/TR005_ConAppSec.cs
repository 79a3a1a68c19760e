/*
 * Renders a question page whose answers are seven AppSec choices, each linked to its own route.
 * The constructor wraps each resource key in a LocalizedString whose lambda reads the injected
 * resource manager only when Localized is read, so no text is looked up before injection.
 * OnInitializedAsync builds AppSecItems from the keyword strings, area types and route names and
 * then sorts them. BuildRenderTree walks that list to emit one answer per item, so the list must
 * be filled before rendering reads it. Titles, the precision note, the list text and the modals
 * come straight from the localized strings at render time.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using LocalizationResourceManager.Maui;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Secourisme.Components.Composants;
using Secourisme.Components.Composants.Entites;
using Secourisme.Components.Composants.Enums;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;


namespace Secourisme.Components.Pages.Traumatique.Conscient.AppSec
{
    [Route("/TR005_ConAppSec")]
    public class TR005_ConAppSec : ComponentBase
    {
        #region Textes

        private CultureInfo currentCulture;

        /// <summary>
        /// Page texts are read through Localized inside BuildRenderTree, so every render looks the
        /// key up again and follows the current culture; a null lookup becomes an empty string
        /// through the ?? fallback.
        /// </summary>
        public LocalizedString TR005_titre { get; }
        public LocalizedString TR005_precision { get; }
        public LocalizedString TR005_sousTitre { get; }
        public LocalizedString TR005_fondBlancContenu { get; }
        public LocalizedString TR005_question { get; }
        /// <summary>
        /// Keyword texts are read only in OnInitializedAsync, where each one is copied into the
        /// MotCle of one AppSecItem.
        /// </summary>
        private LocalizedString TR005_reponseYeuxMotCle { get; }
        private LocalizedString TR005_reponseBruluresMotCle { get; }
        private LocalizedString TR005_reponseEngeluresMotCle { get; }
        private LocalizedString TR005_reponseEtatChocMotCle { get; }
        private LocalizedString TR005_reponseHemorragieMotCle { get; }
        private LocalizedString TR005_reponseTeteColonneMotCle { get; }
        private LocalizedString TR005_reponseExtremitesMotCle { get; }

        #endregion

        #region Liens

        /// <summary>
        /// Route names passed as Href to the answers, written without a leading slash;
        /// TR005_lienYeux matches the Route attribute of TR010_ConASYeux once the slash is removed.
        /// </summary>
        private string TR005_lienYeux = "TR010_ConASYeux";
        private string TR005_lienBrulures = "TR011_ConAsBrulur";
        private string TR005_lienEngelures = "TR012_ConASEngelur";
        private string TR005_lienEtatChoc = "TR013_ConAsEtatChocFin";
        private string TR005_lienHemorragie = "TR014_ConASHemorr";
        private string TR005_lienTeteColonne = "TR015_ConASTraumTeteCol";
        private string TR005_lienExtremites = "TR016_ConAsTraumExtremFin";

        #endregion

        #region Donnees

        /// <summary>
        /// Starts as an empty list so the answer loop in BuildRenderTree never sees null;
        /// OnInitializedAsync replaces it with the seven items.
        /// </summary>
        public List<AppSecItem> AppSecItems { get; set; } = new List<AppSecItem>();

        #endregion

        #region Injections

        [Inject]
        private NavigationManager _navigationManager { get; set; }

        [Inject]
        private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private DBContext _context { get; set; }

        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        #endregion

        #region Constructeurs
        /// <summary>
        /// Runs before dependency injection, so _resourceManager is still null here; each lambda
        /// captures this and dereferences the manager only when Localized is read later, during
        /// initialization or rendering.
        /// </summary>
        public TR005_ConAppSec()
        {
            TR005_titre = new LocalizedString(() => _resourceManager["Commun-trau-con"] ?? "");
            TR005_precision = new LocalizedString(() => _resourceManager["Commun_AppSec-precision"] ?? "");
            TR005_sousTitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            TR005_fondBlancContenu = new LocalizedString(() => _resourceManager["TR005_ConAppSec-fondblanc-contenu"] ?? "");
            TR005_question = new LocalizedString(() => _resourceManager["TR005_ConAppSec-question"] ?? "");
            TR005_reponseYeuxMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-yeux-motcle"] ?? "");
            TR005_reponseBruluresMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-brulures-motcle"] ?? "");
            TR005_reponseEngeluresMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-engelures-motcle"] ?? "");
            TR005_reponseEtatChocMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-etatchoc-motcle"] ?? "");
            TR005_reponseHemorragieMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-hemorragie-motcle"] ?? "");
            TR005_reponseTeteColonneMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-tetecolonne-motcle"] ?? "");
            TR005_reponseExtremitesMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-extremites-motcle"] ?? "");
        }
        #endregion

        #region Init

        /// <summary>
        /// Contains no await, so it completes synchronously and the list is ready before the first
        /// render. MotCle values are evaluated here only once, so they hold the culture in effect
        /// at initialization, unlike the page texts, which are resolved again on each render.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            AppSecItems = new List<AppSecItem>
            {
                new AppSecItem
                {
                    // Each item pairs a keyword text with the TypeAppSec value and the route for
                    // the same area; the seven pairings must stay aligned by hand.
                    MotCle = TR005_reponseYeuxMotCle.Localized,
                    Type = TypeAppSec.Yeux,
                    Href = TR005_lienYeux
                },
                new AppSecItem
                {
                    MotCle = TR005_reponseBruluresMotCle.Localized,
                    Type = TypeAppSec.Brulures,
                    Href = TR005_lienBrulures
                },
                new AppSecItem
                {
                    MotCle = TR005_reponseEngeluresMotCle.Localized,
                    Type = TypeAppSec.Engelures,
                    Href = TR005_lienEngelures
                },
                new AppSecItem
                {
                    MotCle = TR005_reponseEtatChocMotCle.Localized,
                    Type = TypeAppSec.EtatChoc,
                    Href = TR005_lienEtatChoc
                },
                new AppSecItem
                {
                    MotCle = TR005_reponseHemorragieMotCle.Localized,
                    Type = TypeAppSec.Hemorragie,
                    Href = TR005_lienHemorragie
                },
                new AppSecItem
                {
                    MotCle = TR005_reponseTeteColonneMotCle.Localized,
                    Type = TypeAppSec.TeteColonne,
                    Href = TR005_lienTeteColonne
                },
                new AppSecItem
                {
                    MotCle = TR005_reponseExtremitesMotCle.Localized,
                    Type = TypeAppSec.Extremites,
                    Href = TR005_lienExtremites
                },
            };
            
            // List.Sort uses AppSecItem's default comparison, so the order of answers on screen
            // comes from that comparison and not from the order written above.
            AppSecItems.Sort();
        }
        #endregion

        #region Affichage

        /// <summary>
        /// Hand-written render tree. The integer arguments are sequence numbers that Blazor uses to
        /// match frames between renders, so each call site must keep a fixed number, and the
        /// numbers rise through the method, including inside the nested fragments. Renumber
        /// consistently when inserting frames.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR005_ConAppSec // b83");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // Casting to MarkupString renders the resource text as raw HTML, so markup inside
                // the translation is kept instead of escaped.
                titre.AddContent(3, (MarkupString)TR005_titre.Localized);
            }));
            builder.CloseComponent();
            // Literal whitespace between components, the same text nodes Razor would emit between
            // tags.
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                // The precision text is passed as a plain string parameter, so how it is rendered
                // is up to the Precision component.
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR005_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                contenu.AddContent(13, (MarkupString)TR005_sousTitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(17, "ol");
                    // start="5" makes the single list item display with the number 5.
                    fondBlanc.AddAttribute(18, "start", "5");
                    fondBlanc.OpenElement(19, "li");
                    fondBlanc.AddContent(20, (MarkupString)TR005_fondBlancContenu.Localized);
                    fondBlanc.CloseElement();
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(21, "\r\n\r\n    ");

                contenu.OpenComponent<NavReponseBloc>(22);
                contenu.AddComponentParameter(23, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
                contenu.AddComponentParameter(24, "QuestionLigne1", TR005_question.Localized);
                contenu.AddComponentParameter(25, "AvecPrecisionContinuer", true);
                contenu.AddAttribute(26, "ChildContent", (RenderFragment)(reponses =>
                {
                    // Every item reuses sequence numbers 27 to 29, which Blazor allows inside a
                    // loop. With no keys set, answers are matched by position when the list
                    // changes between renders.
                    foreach (AppSecItem item in AppSecItems)
                    {
                        reponses.OpenComponent<Composants.AppSec>(27);
                        reponses.AddComponentParameter(28, "Type", item.Type);
                        reponses.AddComponentParameter(29, "Href", item.Href);
                        reponses.CloseComponent();
                    }
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(30, "\r\n\r\n    ");

                // One Modale is rendered for each listed type, eight in all, each unconditionally
                // and after the answer block, with whitespace text between them.
                contenu.OpenComponent<Modale>(31);
                contenu.AddComponentParameter(32, "Type", Modale.TypeModale.SAMPLE);
                contenu.CloseComponent();
                contenu.AddMarkupContent(33, "\r\n    ");
                contenu.OpenComponent<Modale>(34);
                contenu.AddComponentParameter(35, "Type", Modale.TypeModale.Yeux);
                contenu.CloseComponent();
                contenu.AddMarkupContent(36, "\r\n    ");
                contenu.OpenComponent<Modale>(37);
                contenu.AddComponentParameter(38, "Type", Modale.TypeModale.Brulures);
                contenu.CloseComponent();
                contenu.AddMarkupContent(39, "\r\n    ");
                contenu.OpenComponent<Modale>(40);
                contenu.AddComponentParameter(41, "Type", Modale.TypeModale.Engelures);
                contenu.CloseComponent();
                contenu.AddMarkupContent(42, "\r\n    ");
                contenu.OpenComponent<Modale>(43);
                contenu.AddComponentParameter(44, "Type", Modale.TypeModale.EtatChoc);
                contenu.CloseComponent();
                contenu.AddMarkupContent(45, "\r\n    ");
                contenu.OpenComponent<Modale>(46);
                contenu.AddComponentParameter(47, "Type", Modale.TypeModale.Hemorragie);
                contenu.CloseComponent();
                contenu.AddMarkupContent(48, "\r\n    ");
                contenu.OpenComponent<Modale>(49);
                contenu.AddComponentParameter(50, "Type", Modale.TypeModale.TeteColonne);
                contenu.CloseComponent();
                contenu.AddMarkupContent(51, "\r\n    ");
                contenu.OpenComponent<Modale>(52);
                contenu.AddComponentParameter(53, "Type", Modale.TypeModale.Extremites);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }

        #endregion
    }
}
