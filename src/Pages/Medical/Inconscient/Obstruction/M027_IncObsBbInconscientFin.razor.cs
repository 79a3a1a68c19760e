/*
 * Renders the closing page for this case directly as a render tree. Each text is a deferred
 * LocalizedString that reads _resourceManager only when a render asks for Localized.
 * BuildRenderTree lays out the title and the content zone. ContenuPage adds the subtitle, the list
 * from ListeIntervention, two precision blocks and a dialog. ListeIntervention mixes raw HTML
 * strings with three Lcab components, so the order of its calls is the order shown on screen.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;

namespace Secourisme.Components.Pages.Medical.Inconscient.Obstruction;

/// <summary>
/// Both routes open this page. The bare path leaves num at 0, and the second route binds an integer
/// segment to num. A non-integer segment does not match this route.
/// </summary>
[Route("/M027_IncObsBbInconscientFin")]
[Route("/M027_IncObsBbInconscientFin/{num:int}")]
public class M027_IncObsBbInconscientFin : ComponentBase
{
    /// <summary>
    /// The router sets this from {num:int}. It keeps its initial value of 0 when the page is
    /// reached through the bare path, as the link on the M044 page does.
    /// </summary>
    [Parameter]
    public int num { get; set; } = 0;

    // Textes déclarés et initialisés aux gestionnaire des langues
    public LocalizedString M027_titre { get; set; }
    public LocalizedString M027_precision { get; set; }
    public LocalizedString M027_soustitre { get; set; }
    public LocalizedString M027_zoneblanc1 { get; set; }
    public LocalizedString M027_zoneblanc2 { get; set; }
    public LocalizedString M027_zoneblanc3 { get; set; }
    public LocalizedString M027_zoneblanc4 { get; set; }
    public LocalizedString M027_zoneblanc5 { get; set; }
    public LocalizedString M027_zoneblanc6 { get; set; }
    public LocalizedString M027_zoneblanc7 { get; set; }

    /// <summary>
    /// This constructor only creates closures, because injected properties are still null while it
    /// runs. Zoneblanc3 reads the shared key Commun_ObsIncFin-zoneblanc-contenu instead of a
    /// page-specific contenu3 key, and Commun-intervention is also read by the M028 page.
    /// </summary>
    public M027_IncObsBbInconscientFin()
    {
        M027_titre = new LocalizedString(() => { return
            _resourceManager["Commun_ObsVoiesRespBebeInc-titre"] ?? ""; });
        M027_precision = new LocalizedString(() => { return
            _resourceManager["M027_IncObsBbInconscientFin-precision"] ?? ""; });
        M027_soustitre = new LocalizedString(() => { return
            _resourceManager["Commun-intervention"] ?? ""; });
        M027_zoneblanc1 = new LocalizedString(() => { return
            _resourceManager["M027_IncObsBbInconscientFin-zoneblanc-contenu1"] ?? ""; });
        M027_zoneblanc2 = new LocalizedString(() => { return
            _resourceManager["M027_IncObsBbInconscientFin-zoneblanc-contenu2"] ?? ""; });
        M027_zoneblanc3 = new LocalizedString(() => { return
            _resourceManager["Commun_ObsIncFin-zoneblanc-contenu"] ?? ""; });
        M027_zoneblanc4 = new LocalizedString(() => { return
            _resourceManager["M027_IncObsBbInconscientFin-zoneblanc-contenu4"] ?? ""; });
        M027_zoneblanc5 = new LocalizedString(() => { return
            _resourceManager["M027_IncObsBbInconscientFin-zoneblanc-contenu5"] ?? ""; });
        M027_zoneblanc6 = new LocalizedString(() => { return
            _resourceManager["M027_IncObsBbInconscientFin-zoneblanc-contenu6"] ?? ""; });
        M027_zoneblanc7 = new LocalizedString(() => { return
            _resourceManager["M027_IncObsBbInconscientFin-zoneblanc-contenu7"] ?? ""; });
    }

    // Structure de la page
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        // The nomPage value is a literal string passed to TitrePage, not a localized text.
        builder.AddComponentParameter(1, "nomPage", "M027_IncObsBbInconscientFin // b77");
        builder.AddAttribute(2, "ChildContent", Fragment(M027_titre));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n");
        builder.OpenComponent<ZoneContenu>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)ContenuPage);
        builder.CloseComponent();
    }

    private void ContenuPage(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Precision>(0);
        builder.AddComponentParameter(1, "Type", Precision.TypePrecision.Crochet);
        builder.AddComponentParameter(2, "Texte", M027_precision.Localized);
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n    \r\n    ");
        builder.OpenElement(4, "h2");
        builder.AddAttribute(5, "class", "app-fs-4");
        // This subtitle is cast to MarkupString, so HTML in the resource is rendered rather than
        // escaped.
        builder.AddContent(6, (MarkupString)M027_soustitre.Localized);
        builder.CloseElement();
        builder.AddMarkupContent(7, "\r\n\r\n    ");
        builder.OpenComponent<ZoneFondBlanc>(8);
        builder.AddAttribute(9, "ChildContent", (RenderFragment)ListeIntervention);
        builder.CloseComponent();
        builder.AddMarkupContent(10, "\r\n\r\n    ");
        // These two Precision blocks take only a Type and no Texte, unlike the Crochet block
        // above.
        builder.OpenComponent<Precision>(11);
        builder.AddComponentParameter(12, "Type", Precision.TypePrecision.Oeil);
        builder.CloseComponent();
        builder.AddMarkupContent(13, "\r\n    ");
        builder.OpenComponent<Precision>(14);
        builder.AddComponentParameter(15, "Type", Precision.TypePrecision.ServicesPrehospitaliers);
        builder.CloseComponent();
        builder.AddMarkupContent(16, "\r\n    \r\n    ");
        // This dialog is given only its ABC type.
        builder.OpenComponent<Modale>(17);
        builder.AddComponentParameter(18, "Type", Modale.TypeModale.ABC);
        builder.CloseComponent();
    }

    private void ListeIntervention(RenderTreeBuilder builder)
    {
        // Numbering starts at 5. Content is emitted in this order: raw HTML for text 1, then Lcab
        // blocks C, A and B wrapping texts 2, 3 and 4, then raw HTML for texts 5 to 7. Sequence
        // numbers 0 to 20 must keep increasing along this order.
        builder.OpenElement(0, "ol");
        builder.AddAttribute(1, "start", "5");
        builder.AddContent(2, (MarkupString)M027_zoneblanc1.Localized);
        builder.AddMarkupContent(3, "\r\n           ");
        builder.OpenComponent<Lcab>(4);
        builder.AddComponentParameter(5, "Type", Lcab.LcabType.C);
        builder.AddAttribute(6, "ChildContent", Fragment(M027_zoneblanc2));
        builder.CloseComponent();
        builder.AddMarkupContent(7, "\r\n           ");
        builder.OpenComponent<Lcab>(8);
        builder.AddComponentParameter(9, "Type", Lcab.LcabType.A);
        builder.AddAttribute(10, "ChildContent", Fragment(M027_zoneblanc3));
        builder.CloseComponent();
        builder.AddMarkupContent(11, "\r\n            ");
        builder.OpenComponent<Lcab>(12);
        builder.AddComponentParameter(13, "Type", Lcab.LcabType.B);
        builder.AddAttribute(14, "ChildContent", Fragment(M027_zoneblanc4));
        builder.CloseComponent();
        builder.AddMarkupContent(15, "\r\n            ");
        builder.AddContent(16, (MarkupString)M027_zoneblanc5.Localized);
        builder.AddMarkupContent(17, "\r\n            ");
        builder.AddContent(18, (MarkupString)M027_zoneblanc6.Localized);
        builder.AddMarkupContent(19, "\r\n            ");
        builder.AddContent(20, (MarkupString)M027_zoneblanc7.Localized);
        builder.CloseElement();
    }

    /// <summary>
    /// Returns a fragment that reads texte.Localized at render time and inserts it as raw HTML.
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
    /// <summary>
    /// Every text lambda reads this service, and it stays null until injection completes after the
    /// constructor.
    /// </summary>
    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject]
    private NavigationManager _navigationManager { get; set; }
    #endregion
}
