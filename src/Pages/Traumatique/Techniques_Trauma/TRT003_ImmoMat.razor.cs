/*
 * Supplies the localized texts of the page routed at /TRT003_ImmoMat: title, first precision, a
 * yellow-box body, three white-box bodies, a note label with its text, and a navigation button
 * label. It follows the same pattern as TRT002_ImmoPlan but has three white-box texts instead of
 * one. Each property wraps a lambda over the injected resource manager, so the lookup happens when
 * the text is read, not during construction.
 */
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Microsoft.Extensions.Localization;
using Secourisme.Resources.Languages;
using Secourisme.Components.Composants;
using Secourisme.Data;

namespace Secourisme.Components.Pages.Traumatique.Techniques_Trauma;


[Route("/TRT003_ImmoMat")]
public partial class TRT003_ImmoMat
{

    #region Variables locales

    [Inject]
    IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }



    [Inject]
    private IJSRuntime JSRuntime { get; set; }


    public LocalizedString TRT003_titre { get; }
    public LocalizedString TRT003_precision1 { get; }
    public LocalizedString TRT003_boiteJauneContenu { get; }
    public LocalizedString TRT003_fondBlanc1Contenu { get; }
    public LocalizedString TRT003_fondBlanc2Contenu { get; }
    public LocalizedString TRT003_fondBlanc3Contenu { get; }
    public LocalizedString TRT003_precision2Mot { get; }
    public LocalizedString TRT003_precision2Texte { get; }
    public LocalizedString TRT003_navBouton { get; }


    [Inject]
    DBContext _context { get; set; }

    /// <summary>
    /// Blazor assigns this after the constructor returns; reading it directly in the constructor
    /// would hit null, which is why every text below is built from a lambda.
    /// </summary>
    [Inject]
    ILocalizationResourceManager _resourceManager { get; set; }

    [Inject]
    NavigationManager _navigationManager { get; set; }

    #endregion

    #region Constructeur

    public TRT003_ImmoMat()
    {
        // Chargement des variables du scripts
        TRT003_titre = new LocalizedString(() => _resourceManager["TRT003_ImmoMat-titre"] ?? "");
        TRT003_precision1 = new LocalizedString(() => _resourceManager["TRT003_ImmoMat-precision1"] ?? "");
        TRT003_boiteJauneContenu = new LocalizedString(() => _resourceManager["TRT003_ImmoMat-boitejaune-contenu"] ?? "");
        // The three white-box keys differ only by their digit; adding a fourth block needs both a
        // new property and a matching resource key.
        TRT003_fondBlanc1Contenu = new LocalizedString(() => _resourceManager["TRT003_ImmoMat-fondblanc1-contenu"] ?? "");
        TRT003_fondBlanc2Contenu = new LocalizedString(() => _resourceManager["TRT003_ImmoMat-fondblanc2-contenu"] ?? "");
        TRT003_fondBlanc3Contenu = new LocalizedString(() => _resourceManager["TRT003_ImmoMat-fondblanc3-contenu"] ?? "");
        TRT003_precision2Mot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
        TRT003_precision2Texte = new LocalizedString(() => _resourceManager["TRT003_ImmoMat-precision2-texte"] ?? "");
        TRT003_navBouton = new LocalizedString(() => _resourceManager["TRT003_ImmoMat-navBouton"] ?? "");

    }

    #endregion
}
