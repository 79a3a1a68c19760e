/*
 * Builds a page that lists ten localized answer choices under a question, each tied to a
 * TypeAppSec value and a target page name, and leads to the matching follow-up page. The
 * constructor wraps every resource key in a deferred LocalizedString. OnInitializedAsync then
 * assembles and sorts the AppSecItems list from those strings and the link fields. BuildRenderTree
 * draws the title, a precision note, a numbered white block, the answer list and eleven Modale
 * components, reading the Localized values on each render.
 */
using LocalizationResourceManager.Maui;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;

using Secourisme.Components.Composants;
using Secourisme.Components.Composants.Entites;
using Secourisme.Components.Composants.Enums;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;

namespace Secourisme.Components.Pages.Medical.Conscient.AppSec
{
    [Route("/M031_ConAppSec")]
    public class M031_ConAppSec : ComponentBase
    {
        /// <summary>
        /// Starts empty so the foreach in BuildRenderTree always has a list to walk;
        /// OnInitializedAsync replaces it, and the answers appear in the list's order after Sort.
        /// </summary>
        public List<AppSecItem> AppSecItems { get; set; } = [];


        public LocalizedString M031_titre { get; }


        public LocalizedString M031_precision { get; }


        public LocalizedString M031_soustitre { get; }


        public LocalizedString M031_zoneblanc { get; }

        public LocalizedString M031_question { get; }

        /// <summary>
        /// These ten private keyword strings are read only to fill AppSecItem.MotCle; the render
        /// step passes just Type and Href to each answer component, not the keyword.
        /// </summary>
        private LocalizedString M031_reponseAltEtatAVCMotCle { get; }

        private LocalizedString M031_reponseConvulsMotCle { get; }

        private LocalizedString M031_reponseDiffRespMotCle { get; }

        private LocalizedString M031_reponseDoulThorMotCle { get; }

        private LocalizedString M031_reponseHypothermMotCle { get; }

        private LocalizedString M031_reponseIntoxMotCle { get; }

        private LocalizedString M031_reponseProbComportMotCle { get; }

        private LocalizedString M031_reponseProbDiabeteMotCle { get; }

        private LocalizedString M031_reponseProbChaleurMotCle { get; }

        private LocalizedString M031_reponseReactAllergMotCle { get; }

        /// <summary>
        /// Each link field holds the route name of the page an answer opens. M031_lienAltEtatAVC
        /// matches the /M034_ConASAltConsc route declared in the next file, so renaming a target
        /// page's route means updating the matching string here.
        /// </summary>
        private string M031_lienAltEtatAVC = "M034_ConASAltConsc";

        private string M031_lienConvuls = "M035_ConASConvulFin";

        private string M031_lienDiffResp = "M036_ConASDiffResp";

        private string M031_lienDoulThor = "M049_ConASDifResDoulThorFin";

        private string M031_lienHypotherm = "M037_ConASHypoFin";

        private string M031_lienIntox = "M038_ConASIntox";

        private string M031_lienProbComport = "M039_ConASProbCompFin";

        private string M031_lienProbDiabete = "M040_ConASDiabetFin";

        private string M031_lienProbChaleur = "M041_ConASChaleurFin";

        private string M031_lienReactAllerg = "M042_ConASAllerg";


        /// <summary>
        /// Each lambda reads _resourceManager only when Localized is read, which matters because
        /// [Inject] properties are set after the constructor runs, so calling the indexer directly
        /// here would find a null manager. A key missing from the resources falls back to an empty
        /// string through ??.
        /// </summary>
        public M031_ConAppSec()
        {
            M031_titre = new LocalizedString(() => _resourceManager["M031_ConAppSec-titre"] ?? "");

            M031_precision = new LocalizedString(() => _resourceManager["Commun_AppSec-precision"] ?? "");

            M031_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");

            M031_zoneblanc = new LocalizedString(() => _resourceManager["M031_ConAppSec-zoneblanc-contenu"] ?? "");

            M031_question = new LocalizedString(() => _resourceManager["Commun_AppSec-question"] ?? "");

            // One keyword per TypeAppSec category; OnInitializedAsync pairs each with its enum
            // value and link field in this same order.
            M031_reponseAltEtatAVCMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-altetatavc-motcle"] ?? "");
            M031_reponseConvulsMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-convuls-motcle"] ?? "");
            M031_reponseDiffRespMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-diffresp-motcle"] ?? "");
            M031_reponseDoulThorMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-doulthor-motcle"] ?? "");
            M031_reponseHypothermMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-hypotherm-motcle"] ?? "");
            M031_reponseIntoxMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-intox-motcle"] ?? "");
            M031_reponseProbComportMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-probcomport-motcle"] ?? "");
            M031_reponseProbDiabeteMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-probdiabete-motcle"] ?? "");
            M031_reponseProbChaleurMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-probchaleur-motcle"] ?? "");
            M031_reponseReactAllergMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-reactallerg-motcle"] ?? "");
        }

        /// <summary>
        /// Sequence numbers are fixed per source position so Blazor's diff can match frames between
        /// renders; the modal loop at the end computes its own numbers starting past 29 so they
        /// keep ascending.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "M031_ConAppSec // b46");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // The cast to MarkupString inserts the localized title as raw HTML rather than
                // escaped text, so tags in the resource value are kept.
                titre.AddContent(3, (MarkupString)M031_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");
            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                // Texte receives a plain string here, unlike the MarkupString content elsewhere;
                // how it is shown is up to Precision.
                contenu.AddComponentParameter(9, "Texte", M031_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                contenu.AddContent(13, (MarkupString)M031_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
                {
                    zone.OpenElement(17, "ol");
                    // The localized markup is placed inside an ol whose numbering begins at 5
                    // instead of 1.
                    zone.AddAttribute(18, "start", "5");
                    zone.AddContent(19, (MarkupString)M031_zoneblanc.Localized);
                    zone.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(20, "\r\n\r\n    ");

                contenu.OpenComponent<NavReponseBloc>(21);
                contenu.AddComponentParameter(22, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
                contenu.AddComponentParameter(23, "QuestionLigne1", M031_question.Localized);
                contenu.AddComponentParameter(24, "AvecPrecisionContinuer", true);
                contenu.AddAttribute(25, "ChildContent", (RenderFragment)(reponses =>
                {
                    // Every iteration reuses sequences 26 to 28, which Blazor accepts for repeated
                    // content inside a loop; the list order left by Sort decides the order of the
                    // answers on the page.
                    foreach (AppSecItem item in AppSecItems)
                    {
                        reponses.OpenComponent<Composants.AppSec>(26);
                        reponses.AddComponentParameter(27, "Type", item.Type);
                        reponses.AddComponentParameter(28, "Href", item.Href);
                        reponses.CloseComponent();
                    }
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(29, "\r\n\r\n    ");

                // SAMPLE plus one modal per TypeAppSec category used in AppSecItems, in the same
                // order, giving eleven entries for ten answers. Adding a category means adding
                // both an entry here and an item in OnInitializedAsync.
                Modale.TypeModale[] modales =
                [
                    Modale.TypeModale.SAMPLE,
                    Modale.TypeModale.AltEtatAVC,
                    Modale.TypeModale.Convuls,
                    Modale.TypeModale.DiffResp,
                    Modale.TypeModale.DoulThor,
                    Modale.TypeModale.Hypotherm,
                    Modale.TypeModale.Intox,
                    Modale.TypeModale.ProbComport,
                    Modale.TypeModale.ProbDiabete,
                    Modale.TypeModale.ProbChaleur,
                    Modale.TypeModale.ReactAllerg,
                ];
                for (int i = 0; i < modales.Length; i++)
                {
                    // Each modal takes three slots: the separator at sequence − 1, the component
                    // at sequence and its Type at sequence + 1. For i = 0 this gives 30 and 31
                    // with no separator, since markup 29 was just added. For i = 1 it gives 32, 33
                    // and 34, and for the last, i = 10, it gives 59, 60 and 61.
                    int sequence = 30 + 3 * i;
                    if (i > 0)
                    {
                        contenu.AddMarkupContent(sequence - 1, "\r\n    ");
                    }
                    contenu.OpenComponent<Modale>(sequence);
                    contenu.AddComponentParameter(sequence + 1, "Type", modales[i]);
                    contenu.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// The method completes without awaiting anything, so AppSecItems is already filled when
        /// the first render runs.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            AppSecItems =
            [
                new AppSecItem()
                {
                    MotCle = M031_reponseAltEtatAVCMotCle.Localized,
                    Type = TypeAppSec.AltEtatAVC,
                    Href = M031_lienAltEtatAVC
                },
                new AppSecItem()
                {
                    MotCle = M031_reponseConvulsMotCle.Localized,
                    Type = TypeAppSec.Convuls,
                    Href = M031_lienConvuls
                },
                new AppSecItem()
                {
                    MotCle = M031_reponseDiffRespMotCle.Localized,
                    Type = TypeAppSec.DiffResp,
                    Href = M031_lienDiffResp
                },
                new AppSecItem()
                {
                    MotCle = M031_reponseDoulThorMotCle.Localized,
                    Type = TypeAppSec.DoulThor,
                    Href = M031_lienDoulThor
                },
                new AppSecItem()
                {
                    MotCle = M031_reponseHypothermMotCle.Localized,
                    Type = TypeAppSec.Hypotherm,
                    Href = M031_lienHypotherm
                },
                new AppSecItem()
                {
                    MotCle = M031_reponseIntoxMotCle.Localized,
                    Type = TypeAppSec.Intox,
                    Href = M031_lienIntox
                },
                new AppSecItem()
                {
                    MotCle = M031_reponseProbComportMotCle.Localized,
                    Type = TypeAppSec.ProbComport,
                    Href = M031_lienProbComport
                },
                new AppSecItem()
                {
                    MotCle = M031_reponseProbDiabeteMotCle.Localized,
                    Type = TypeAppSec.ProbDiabete,
                    Href = M031_lienProbDiabete
                },
                new AppSecItem()
                {
                    MotCle = M031_reponseProbChaleurMotCle.Localized,
                    Type = TypeAppSec.ProbChaleur,
                    Href = M031_lienProbChaleur
                },
                new AppSecItem()
                {
                    MotCle = M031_reponseReactAllergMotCle.Localized,
                    Type = TypeAppSec.ReactAllerg,
                    Href = M031_lienReactAllerg,
                },
            ];
            // List.Sort() orders the items by AppSecItem's own default comparison, so the
            // declaration order above is not necessarily the display order.
            AppSecItems.Sort();
        }

        #region Injections
        [Inject] private Microsoft.Extensions.Localization.IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }
        /// <summary>
        /// Set by the framework after construction; every LocalizedString lambda in the constructor
        /// reads it.
        /// </summary>
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }
        #endregion
    }
}
