/*
 * Renders a selection page whose only content is a block of three green navigation buttons,
 * leading to the M025, M026 and M027 pages. BuildRenderTree places the title and the content zone,
 * ContenuPage opens the NavBoutonBloc, and Boutons fills it. Each label is passed through Fragment
 * from a LocalizedString that reads _resourceManager at render time.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;

namespace Secourisme.Components.Pages.Medical.Inconscient.Obstruction;

[Route("/M044_IncObstruction")]
public class M044_IncObstruction : ComponentBase
{
    // Textes déclarés et initialisés aux gestionnaire des langues
    public LocalizedString M004_titre { get; }
    /// <summary>
    /// The labels follow the button order in Boutons: navbouton1 goes with M025, navbouton2 with
    /// M026 and navbouton3 with M027.
    /// </summary>
    public LocalizedString M004_navbouton1 { get; }
    public LocalizedString M004_navbouton2 { get; }
    public LocalizedString M004_navbouton3 { get; }

    /// <summary>
    /// Each lookup is deferred in a lambda, because _resourceManager is injected only after this
    /// constructor returns. The title key is specific to this page, while the three labels use
    /// Commun keys.
    /// </summary>
    public M044_IncObstruction()
    {
        M004_titre = new LocalizedString(() => { return
            _resourceManager["M044_IncObstruction-titre"] ?? ""; });
        M004_navbouton1 = new LocalizedString(() => { return
            _resourceManager["Commun-adulte"] ?? ""; });
        M004_navbouton2 = new LocalizedString(() => { return
            _resourceManager["Commun-enfant"] ?? ""; });
        M004_navbouton3 = new LocalizedString(() => { return
            _resourceManager["Commun-bebe"] ?? ""; });
    }

    // Structure de la page
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "M044_IncObstruction // b9");
        builder.AddAttribute(2, "ChildContent", Fragment(M004_titre));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)ContenuPage);
        builder.CloseComponent();
    }

    private void ContenuPage(RenderTreeBuilder builder)
    {
        // The block's Id nbb1 is a literal, and its buttons come from Boutons as ChildContent.
        builder.OpenComponent<NavBoutonBloc>(0);
        builder.AddComponentParameter(1, "Type", NavBoutonBloc.TypeNavBoutonBloc.BaseSansTitre);
        builder.AddComponentParameter(2, "Id", "nbb1");
        builder.AddAttribute(3, "ChildContent", (RenderFragment)Boutons);
        builder.CloseComponent();
    }

    private void Boutons(RenderTreeBuilder builder)
    {
        builder.OpenComponent<NavBouton>(0);
        builder.AddComponentParameter(1, "Type", NavBouton.TypeNavBouton.Vert);
        // Href is a relative path with no leading slash, so it is resolved against the
        // application's base URI.
        builder.AddComponentParameter(2, "Href", "M025_IncObsAduInconscientFin");
        builder.AddAttribute(3, "ChildContent", Fragment(M004_navbouton1));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n            ");
        builder.OpenComponent<NavBouton>(5);
        builder.AddComponentParameter(6, "Type", NavBouton.TypeNavBouton.Vert);
        builder.AddComponentParameter(7, "Href", "M026_IncObsEnfInconscientFin");
        builder.AddAttribute(8, "ChildContent", Fragment(M004_navbouton2));
        builder.CloseComponent();
        builder.AddMarkupContent(9, "\r\n            ");
        builder.OpenComponent<NavBouton>(10);
        builder.AddComponentParameter(11, "Type", NavBouton.TypeNavBouton.Vert);
        // This link targets the bare M027 path, so the num parameter on that page stays 0.
        builder.AddComponentParameter(12, "Href", "M027_IncObsBbInconscientFin");
        builder.AddAttribute(13, "ChildContent", Fragment(M004_navbouton3));
        builder.CloseComponent();
    }

    /// <summary>
    /// Reads the label each time the button renders and inserts it unescaped.
    /// </summary>
    private static RenderFragment Fragment(LocalizedString texte) =>
        builder => builder.AddContent(0, (MarkupString)texte.Localized);

    // Instanciation des services (si modif, penser à ajouter les modifs dans le constructeur)
    #region Instanciation
    [Inject]
    Microsoft.Extensions.Localization.IStringLocalizer<Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
    [Inject]
    private IJSRuntime JSRuntime { get; set; }
    [Inject]
    private DBContext _context { get; set; }
    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject]
    private NavigationManager _navigationManager { get; set; }
    #endregion
}
