/*
 * Defines the texts for a page laid out in two steps, each with a white-background block and a
 * navigation block. A yellow box and a note sit between them. Every property holds a lambda that
 * reads the injected resource manager only when the string is evaluated, so construction needs no
 * resource. Except for the precision text, all keys are shared "Commun" keys.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Traumatique.Conscient.SaignementImportant;

public partial class TR100_ConSaignImpASHemInterv
{
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
    [Inject] private Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; }
    [Inject] DBContext _context { get; set; }
    /// <summary>
    /// This property is filled by Blazor after the constructor runs. The lambdas therefore read it
    /// at evaluation time and never during construction.
    /// </summary>
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] private NavigationManager _navigationManager { get; set; }
    //id Locale Resources.Languages.Recherche

    public LocalizedString TR100_titre { get; }
    public LocalizedString TR100_precision { get; }
    public LocalizedString TR100_soustitre { get; }
    public LocalizedString TR100_fondBlanc1Contenu { get; }
    public LocalizedString TR100_navBloc1Titre { get; }
    public LocalizedString TR100_navBouton1 { get; }
    public LocalizedString TR100_boiteJauneContenu { get; }
    public LocalizedString TR100_fondBlanc2Contenu { get; }
    public LocalizedString TR100_precision2Mot { get; }
    public LocalizedString TR100_precision2Texte { get; }
    public LocalizedString TR100_navBloc2Titre { get; }
    public LocalizedString TR100_navBouton2 { get; }

    public TR100_ConSaignImpASHemInterv()
    {
        // Each lookup falls back to an empty string when the resource manager gives null for its
        // key. A missing translation then shows as blank text.
        TR100_titre = new LocalizedString(() => { return _resourceManager["Commun-trau-con-diffAbc"] ?? ""; });
        TR100_precision = new LocalizedString(() => { return _resourceManager["TR100_ConSaignImpASHemInterv-precision"] ?? ""; });
        TR100_soustitre = new LocalizedString(() => { return _resourceManager["Commun-intervention"] ?? ""; });
        TR100_fondBlanc1Contenu = new LocalizedString(() => { return _resourceManager["Commun-Hemoragie-fondblanc1-contenu"] ?? ""; });
        TR100_navBloc1Titre = new LocalizedString(() => { return _resourceManager["Commun-Hemoragie-navbloc-titre"] ?? ""; });
        // Both navigation buttons, this one and the one in the second block, use the same
        // "Commun-oui" key. Changing that resource changes the label of both buttons together.
        TR100_navBouton1 = new LocalizedString(() => { return _resourceManager["Commun-oui"] ?? ""; });
        // The yellow box gets its own shared resource, apart from the two white-background
        // contents on either side of it.
        TR100_boiteJauneContenu = new LocalizedString(() => { return _resourceManager["Commun-Hemoragie-boitejaune-SecouristeFormeInstallerGarrot"] ?? ""; });
        TR100_fondBlanc2Contenu = new LocalizedString(() => { return _resourceManager["Commun-Hemoragie-fondblanc2-contenu"] ?? ""; });
        // The second precision is split into a leading word, from the shared "Commun-note" key,
        // and a body text from its own key. This lets the page show them as two separate pieces.
        TR100_precision2Mot = new LocalizedString(() => { return _resourceManager["Commun-note"] ?? ""; });
        TR100_precision2Texte = new LocalizedString(() => { return _resourceManager["Commun-Hemoragie-precision2"] ?? ""; });
        TR100_navBloc2Titre = new LocalizedString(() => { return _resourceManager["Commun-Hemoragie-navbloc2-titre"] ?? ""; });
        TR100_navBouton2 = new LocalizedString(() => { return _resourceManager["Commun-oui"] ?? ""; });
    }
}
