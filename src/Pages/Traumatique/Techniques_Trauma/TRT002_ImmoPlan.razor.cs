/*
 * Supplies the localized texts of the page routed at /TRT002_ImmoPlan: title, first precision,
 * yellow-box and white-box bodies, a note label with its text, and a navigation button label.
 * Every property wraps a deferred lookup into the injected resource manager, so nothing is read
 * until a text is actually needed.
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


[Route("/TRT002_ImmoPlan")]
public partial class TRT002_ImmoPlan
{

    #region Variables locales

    [Inject]
    IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }



    [Inject]
    private IJSRuntime JSRuntime { get; set; }


    public LocalizedString TRT002_titre { get; }
    public LocalizedString TRT002_precision1 { get; }
    public LocalizedString TRT002_boiteJauneContenu { get; }
    public LocalizedString TRT002_fondBlancContenu { get; }
    public LocalizedString TRT002_precision2Mot { get; }
    public LocalizedString TRT002_precision2Texte { get; }
    public LocalizedString TRT002_navBouton { get; }


    [Inject]
    DBContext _context { get; set; }

    /// <summary>
    /// Set by Blazor after construction; only the deferred lambdas in the constructor may use it.
    /// </summary>
    [Inject]
    ILocalizationResourceManager _resourceManager { get; set; }

    [Inject]
    NavigationManager _navigationManager { get; set; }

    #endregion

    #region Constructeur

    public TRT002_ImmoPlan()
    {
        // Chargement des variables du scripts
        TRT002_titre = new LocalizedString(() => _resourceManager["TRT002_ImmoPlan-titre"] ?? "");
        TRT002_precision1 = new LocalizedString(() => _resourceManager["TRT002_ImmoPlan-precision1"] ?? "");
        TRT002_boiteJauneContenu = new LocalizedString(() => _resourceManager["TRT002_ImmoPlan-boitejaune-contenu"] ?? "");
        TRT002_fondBlancContenu = new LocalizedString(() => _resourceManager["TRT002_ImmoPlan-fondblanc-contenu"] ?? "");
        // The label comes from the shared "Commun-note" key, the same one TRT003_ImmoMat uses, so
        // changing that resource changes both pages.
        TRT002_precision2Mot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
        TRT002_precision2Texte = new LocalizedString(() => _resourceManager["TRT002_ImmoPlan-precision2-texte"] ?? "");
        // ?? "" shows an empty label instead of null if the lookup returns nothing.
        TRT002_navBouton = new LocalizedString(() => _resourceManager["TRT002_ImmoPlan-navBouton"] ?? "");

    }

    #endregion
}
