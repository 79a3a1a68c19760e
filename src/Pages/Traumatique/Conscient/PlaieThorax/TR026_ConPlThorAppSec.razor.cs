/*
 * Builds the list of choices for this page: seven AppSecItem entries, each pairing a localized
 * keyword, a TypeAppSec value and a target page name. The constructor only wraps resource lookups
 * in deferred LocalizedString instances. OnInitializedAsync runs after Blazor has injected the
 * services, so it can read each keyword, assemble the items and sort them. The page texts stay
 * live lookups, while the keywords are copied into the items once, at initialization.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using System.Threading.Tasks;
using Secourisme.Components.Composants;
using Secourisme.Components.Composants.Entites;
using Secourisme.Components.Composants.Enums;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using Microsoft.JSInterop;
using System.Collections.Generic;
using static Microsoft.AspNetCore.Components.Web.RenderMode;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax;

public partial class TR026_ConPlThorAppSec : ComponentBase
{
    #region Injections de dépendances

    [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
    [Inject] private IJSRuntime JSRuntime { get; set; }
    [Inject] private DBContext _context { get; set; }
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] private NavigationManager _navigationManager { get; set; }

    #endregion

    #region Variables en cache

    public LocalizedString TR026_titre { get; }

    public LocalizedString TR026_precision { get; }

    public LocalizedString TR026_soustitre { get; }

    public LocalizedString TR026_fondBlancContenu { get; }
    
    public LocalizedString TR026_question { get; }

    /// <summary>
    /// Each keyword property feeds the MotCle of exactly one item in OnInitializedAsync. These keys
    /// use the "Commun_AppSec-" prefix, with an underscore after Commun, unlike the hyphenated
    /// "Commun-" keys above.
    /// </summary>
    private LocalizedString TR026_reponseYeuxMotCle { get; }

    private LocalizedString TR026_reponseBruluresMotCle { get; }
    
    private LocalizedString TR026_reponseEngeluresMotCle { get; }

    private LocalizedString TR026_reponseEtatChocMotCle { get; }

    private LocalizedString TR026_reponseHemorragieMotCle { get; }

    private LocalizedString TR026_reponseTeteColonneMotCle { get; }

    private LocalizedString TR026_reponseExtremitesMotCle { get; }

    /// <summary>
    /// These are the target page names for the seven items, matched one-to-one with the keyword
    /// properties above when the list is built. Renaming a target page means editing its string
    /// here.
    /// </summary>
    private string TR026_lienYeux = "TR053_ConPlThoASYeux";
    private string TR026_lienBrulures = "TR054_ConPlThoASBrulur";
    private string TR026_lienEngelures = "TR055_ConPlThoASEngelur";
    private string TR026_lienEtatChoc = "TR056_ConPlThoASEtatChocFin";
    private string TR026_lienHemorragie = "TR057_ConPlThoASHemorr";
    private string TR026_lienTeteColonne = "TR058_ConPlThoASTraumTeteCol";
    private string TR026_lienExtremites = "TR059_ConPlThoASTraumExtremFin";

    /// <summary>
    /// The list starts empty, so it is never null before OnInitializedAsync runs. That method
    /// replaces the whole list rather than adding to it, so repeated initialization does not
    /// duplicate entries.
    /// </summary>
    public List<AppSecItem> AppSecItems { get; set; } = new List<AppSecItem>();

    #endregion
    /// <summary>
    /// The lookups are lambdas because injection happens after construction. Evaluating any
    /// .Localized here would dereference a null _resourceManager.
    /// </summary>
    public TR026_ConPlThorAppSec()
    {
        #region Variables localisées

        TR026_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        TR026_precision = new LocalizedString(() => _resourceManager["TR026_ConPlThorAppSec-precision"] ?? "");
        TR026_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR026_fondBlancContenu = new LocalizedString(() => _resourceManager["TR026_ConPlThorAppSec-fondblanc-contenu"] ?? "");
        TR026_question = new LocalizedString(() => _resourceManager["Commun_AppSec-question"] ?? "");
        TR026_reponseYeuxMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-yeux-motcle"] ?? "");
        TR026_reponseBruluresMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-brulures-motcle"] ?? "");
        TR026_reponseEngeluresMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-engelures-motcle"] ?? "");
        TR026_reponseEtatChocMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-etatchoc-motcle"] ?? "");
        TR026_reponseHemorragieMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-hemorragie-motcle"] ?? "");
        TR026_reponseTeteColonneMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-tetecolonne-motcle"] ?? "");
        TR026_reponseExtremitesMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-extremites-motcle"] ?? "");

        #endregion
    }

    /// <summary>
    /// This runs after injection, so .Localized can be evaluated here. Each MotCle receives the
    /// text returned at that moment, and nothing in this class rebuilds the list if the language
    /// changes later.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        AppSecItems = new List<AppSecItem>
        {
            new AppSecItem
            {
                MotCle = TR026_reponseYeuxMotCle.Localized, 
                Type = TypeAppSec.Yeux, 
                Href = TR026_lienYeux
            },
            new AppSecItem
            {
                MotCle = TR026_reponseBruluresMotCle.Localized, 
                Type = TypeAppSec.Brulures, 
                Href = TR026_lienBrulures
            },
            new AppSecItem
            {
                MotCle = TR026_reponseEngeluresMotCle.Localized, 
                Type = TypeAppSec.Engelures, 
                Href = TR026_lienEngelures
            },
            new AppSecItem
            {
                MotCle = TR026_reponseEtatChocMotCle.Localized, 
                Type = TypeAppSec.EtatChoc, 
                Href = TR026_lienEtatChoc
            },
            new AppSecItem
            {
                MotCle = TR026_reponseHemorragieMotCle.Localized, 
                Type = TypeAppSec.Hemorragie, 
                Href = TR026_lienHemorragie
            },
            new AppSecItem
            {
                MotCle = TR026_reponseTeteColonneMotCle.Localized, 
                Type = TypeAppSec.TeteColonne, 
                Href = TR026_lienTeteColonne
            },
            new AppSecItem
            {
                MotCle = TR026_reponseExtremitesMotCle.Localized, 
                Type = TypeAppSec.Extremites, 
                Href = TR026_lienExtremites
            },
        };
        // The list is sorted in place with the default comparison for AppSecItem. The order
        // written above therefore does not fix the display order, and reordering the entries has
        // no effect unless that comparison changes.
        AppSecItems.Sort();
    }
}
