/*
 * Supplies the localized texts of the page routed at /TR003_Inconsc: a title, a precision, a
 * subtitle, a white-box body, a question and its two answers. Each text wraps a lookup into the
 * injected resource manager, so the string is fetched when it is read rather than when the page
 * object is built.
 */
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Microsoft.Extensions.Localization;
using Secourisme.Resources.Languages;
using Secourisme.Components.Composants;
using Secourisme.Data;

namespace Secourisme.Components.Pages.Traumatique.Inconscient;


[Route("/TR003_Inconsc")]
public partial class TR003_Inconsc
{

    #region Variables locales

    [Inject]
    IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }



    [Inject]
    private IJSRuntime JSRuntime { get; set; }


    public LocalizedString TR003_titre { get; }
    public LocalizedString TR003_precision { get; }
    public LocalizedString TR003_soustitre { get; }
    public LocalizedString TR003_fondBlancContenu { get; }
    public LocalizedString TR003_question { get; }
    public LocalizedString TR003_reponseOui { get; }
    public LocalizedString TR003_reponseNon { get; }


    [Inject]
    DBContext _context { get; set; }

    /// <summary>
    /// Blazor assigns injected properties only after the constructor has run, so the constructor
    /// must never read this directly; the lambdas below reach it later.
    /// </summary>
    [Inject]
    ILocalizationResourceManager _resourceManager { get; set; }

    [Inject]
    NavigationManager _navigationManager { get; set; }

    #endregion

    #region Constructeur

    public TR003_Inconsc()
    {
        // Chargement des variables du scripts
        TR003_titre = new LocalizedString(() => _resourceManager["TR003_Inconsc-titre"] ?? "");
        // Keys starting with "Commun-" (intervention, oui, non) are shared rather than
        // page-specific, and ?? "" turns a null lookup into an empty string.
        TR003_precision = new LocalizedString(() => _resourceManager["TR003_Inconsc-precision"] ?? "");
        TR003_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR003_fondBlancContenu = new LocalizedString(() => _resourceManager["TR003_Inconsc-fondblanc-contenu"] ?? "");
        TR003_question = new LocalizedString(() => _resourceManager["TR003_Inconsc-question"] ?? "");
        TR003_reponseOui = new LocalizedString(() => _resourceManager["Commun-oui"] ?? "");
        TR003_reponseNon = new LocalizedString(() => _resourceManager["Commun-non"] ?? "");

    }

    #endregion
}
