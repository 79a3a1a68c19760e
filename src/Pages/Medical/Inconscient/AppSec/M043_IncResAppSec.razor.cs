/*
 * Renders a localized page whose last section is a question followed by five answer buttons, each
 * leading to another page. The constructor only wraps resource keys in deferred LocalizedString
 * generators. OnInitializedAsync runs after injection and reads the five keyword strings once. It
 * pairs each keyword with a TypeAppSec value and a route name in AppSecItems, then sorts that
 * list. BuildRenderTree emits one AppSec component per item in the sorted order, followed by six
 * modals. AppSecItems starts as an empty list, so a render before it is filled shows no answers
 * instead of failing.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Secourisme.Data;
using Microsoft.JSInterop;
using Microsoft.Extensions.Localization;
using LocalizationResourceManager.Maui;
using Secourisme.Components.Composants.Entites;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;



namespace Secourisme.Components.Pages.Medical.Inconscient.AppSec;

[Route("/M043_IncResAppSec")]
public class M043_IncResAppSec : ComponentBase
{
    // STRINGLOC
    public LocalizedString M043_titre { get; }
    public LocalizedString M043_precision { get; }
    public LocalizedString M043_soustitre { get; }
    public LocalizedString M043_zoneblanc { get; }
    public LocalizedString M043_question { get; }
    /// <summary>
    /// The keyword strings are private and read only in OnInitializedAsync, where their current
    /// text is stored in AppSecItems.
    /// </summary>
    private LocalizedString M043_reponseConvulsMotCle { get; }
    private LocalizedString M043_reponseHypothermMotCle { get; }
    private LocalizedString M043_reponseIntoxMotCle { get; }
    private LocalizedString M043_reponseProbChaleurMotCle { get; }
    private LocalizedString M043_reponseReactAllergMotCle { get; }

    /// <summary>
    /// Route names for the five answers. Each one is paired in OnInitializedAsync with one keyword
    /// and one TypeAppSec value, so a wrong name here sends that answer to the wrong page.
    /// </summary>
    private string M043_lienConvuls = "M053_IncASAltConvConscFin";
    private string M043_lienHypotherm = "M054_IncASHypoFin";
    private string M043_lienIntox = "M055_IncASIntox";
    private string M043_lienProbChaleur = "M056_IncASAtlConChaleurFin";
    private string M043_lienReactAllerg = "M057_IncASAllergAnaphFin";

    /// <summary>
    /// Starts empty rather than null, so the foreach in BuildRenderTree renders nothing instead of
    /// throwing if it runs before initialization.
    /// </summary>
    public List<AppSecItem> AppSecItems { get; set; } = new List<AppSecItem>();

    /// <summary>
    /// Lookups are deferred to each Localized read, because _resourceManager is injected only after
    /// this constructor returns.
    /// </summary>
    public M043_IncResAppSec()
    {
        M043_titre = new LocalizedString(() =>
        {
            return _resourceManager["Commun_IncResAppSec-titre"] ?? "";
        });

        M043_precision = new LocalizedString(() =>
        {
            return _resourceManager["M043_IncResAppSec-precision"] ?? "";
        });

        M043_soustitre = new LocalizedString(() =>
        {
            return _resourceManager["Commun-intervention"] ?? "";
        });

        M043_zoneblanc = new LocalizedString(() =>
        {
            return _resourceManager["M043_IncResAppSec-zoneblanc-contenu"] ?? "";
        });

        M043_question = new LocalizedString(() =>
        {
            return _resourceManager["M043_IncResAppSec-question"] ?? "";
        });

        M043_reponseConvulsMotCle = new LocalizedString(() =>
        {
            return _resourceManager["Commun_AppSec-convuls-motcle"] ?? "";
        });

        M043_reponseHypothermMotCle = new LocalizedString(() =>
        {
            return _resourceManager["Commun_AppSec-hypotherm-motcle"] ?? "";
        });

        M043_reponseIntoxMotCle = new LocalizedString(() =>
        {
            return _resourceManager["Commun_AppSec-intox-motcle"] ?? "";
        });

        M043_reponseProbChaleurMotCle = new LocalizedString(() =>
        {
            return _resourceManager["Commun_AppSec-probchaleur-motcle"] ?? "";
        });

        M043_reponseReactAllergMotCle = new LocalizedString(() =>
        {
            return _resourceManager["Commun_AppSec-reactallerg-motcle"] ?? "";
        });

    }

    // INJECT
    [Inject]
    IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
    [Inject]
    IJSRuntime JSRuntime { get; set; }
    [Inject]
    DBContext _context { get; set; }
    [Inject]
    ILocalizationResourceManager _resourceManager { get; set; }
    [Inject]
    NavigationManager _navigationManager { get; set; }

    /// <summary>
    /// Runs after injection, so Localized can be read here. The keywords are evaluated once at this
    /// point: MotCle keeps the text of the language active at initialization, while strings read in
    /// BuildRenderTree are looked up again on every render. The method awaits nothing, so it
    /// completes synchronously and the first render already sees the full list.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        
                    // The written order of these five items does not decide display order. Sort()
                    // without a comparer uses AppSecItem's default comparison (its IComparable
                    // implementation). List.Sort is not stable, so items that compare equal may
                    // swap places.
                    AppSecItems = new List<AppSecItem>() {
              new AppSecItem() { MotCle = M043_reponseConvulsMotCle.Localized, Type = Composants.Enums.TypeAppSec.MedIncResp_Convulsions, Href = M043_lienConvuls },
              new AppSecItem() { MotCle = M043_reponseHypothermMotCle.Localized, Type = Composants.Enums.TypeAppSec.MedIncResp_Hypothermie, Href = M043_lienHypotherm },
              new AppSecItem() { MotCle = M043_reponseIntoxMotCle.Localized, Type = Composants.Enums.TypeAppSec.MedIncResp_Intoxication, Href = M043_lienIntox },
              new AppSecItem() { MotCle = M043_reponseProbChaleurMotCle.Localized, Type = Composants.Enums.TypeAppSec.MedIncResp_ProbChaleur, Href = M043_lienProbChaleur },
              new AppSecItem() { MotCle = M043_reponseReactAllergMotCle.Localized, Type = Composants.Enums.TypeAppSec.MedIncResp_ReactionAllergique, Href = M043_lienReactAllerg }
          };

        // Mettre les items dans la bonne position de la liste par rapport à l'autre
        
                AppSecItems.Sort();
            

    }

    /// <summary>
    /// Sequence numbers are fixed per call site for Blazor's diff, as in every hand-built render
    /// tree; keep them unique and unchanged when editing.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        // nomPage is passed as a fixed, non-localized string.
        builder.AddComponentParameter(1, "nomPage", "M043_IncResAppSec // b66");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            titre.AddContent(3, (MarkupString)M043_titre.Localized);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", M043_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, (MarkupString)M043_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(17, "ol");
                // List items in the localized markup are numbered from 6.
                zone.AddAttribute(18, "start", "6");
                zone.AddContent(19, (MarkupString)M043_zoneblanc.Localized);
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");

            // The question goes to QuestionLigne1 with AvecPrecisionContinuer switched on, and the
            // answer buttons are this block's ChildContent.
            contenu.OpenComponent<NavReponseBloc>(21);
            contenu.AddComponentParameter(22, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
            contenu.AddComponentParameter(23, "QuestionLigne1", M043_question.Localized);
            contenu.AddComponentParameter(24, "AvecPrecisionContinuer", true);
            contenu.AddAttribute(25, "ChildContent", (RenderFragment)(reponses =>
            {
                // Each item renders one AppSec with only Type and Href, in sorted order. Every
                // iteration shares sequence 26, which Blazor allows in loops. Without a key,
                // though, components are matched by position, so a changed order updates existing
                // components' parameters rather than moving them.
                foreach (var item in AppSecItems)
                {
                    reponses.OpenComponent<Secourisme.Components.Composants.AppSec>(26);
                    reponses.AddComponentParameter(27, "Type", item.Type);
                    reponses.AddComponentParameter(28, "Href", item.Href);
                    reponses.CloseComponent();
                }
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(29, "\r\n\r\n    ");

            // Six modals follow, each given only a Type: SAMPLE, then five whose names mirror the
            // five answers. All of them are rendered whatever answer is chosen.
            contenu.OpenComponent<Modale>(30);
            contenu.AddComponentParameter(31, "Type", Modale.TypeModale.SAMPLE);
            contenu.CloseComponent();
            contenu.AddMarkupContent(32, "\r\n    ");

            contenu.OpenComponent<Modale>(33);
            contenu.AddComponentParameter(34, "Type", Modale.TypeModale.Convuls);
            contenu.CloseComponent();
            contenu.AddMarkupContent(35, "\r\n    ");

            contenu.OpenComponent<Modale>(36);
            contenu.AddComponentParameter(37, "Type", Modale.TypeModale.Hypotherm);
            contenu.CloseComponent();
            contenu.AddMarkupContent(38, "\r\n    ");

            contenu.OpenComponent<Modale>(39);
            contenu.AddComponentParameter(40, "Type", Modale.TypeModale.Intox);
            contenu.CloseComponent();
            contenu.AddMarkupContent(41, "\r\n    ");

            contenu.OpenComponent<Modale>(42);
            contenu.AddComponentParameter(43, "Type", Modale.TypeModale.ProbChaleur);
            contenu.CloseComponent();
            contenu.AddMarkupContent(44, "\r\n    ");

            contenu.OpenComponent<Modale>(45);
            contenu.AddComponentParameter(46, "Type", Modale.TypeModale.ReactAllerg);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }
  
}
