/*
 * Renders a routed protocol page through a hand-built render tree. A TitrePage header holds the
 * title and protocol label. A ZoneContenu and ZoneFondBlanc follow with three icons, a bold
 * heading, a text paragraph and an ordered list. The list alternates raw resource markup with four
 * Lettre components of types L, C, A and B. Each text is a LocalizedString whose lambda queries
 * the injected resource manager when Localized is read at render time, so the constructor only
 * stores the lookups and the page follows the active culture.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Protocole;

/// <summary>
/// The route path and the nomPage value passed to TitrePage are both the class name.
/// </summary>
[Route("/P092_ObstAduInconsc")]
public class P092_ObstAduInconsc : ComponentBase
{
    /// <summary>
    /// Sequence numbers are constants the diff uses to pair frames between renders. They run from 0
    /// to 60 without reuse across nested fragments, and new nodes should keep that order.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "P092_ObstAduInconsc");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            // MarkupString inserts the resource text unencoded, so HTML stored in the resource
            // becomes elements. An empty fallback renders nothing.
            titre.AddContent(3, new MarkupString(P092_titre.Localized));
            titre.AddMarkupContent(4, "\r\n    ");
            titre.OpenElement(5, "span");
            titre.AddContent(6, new MarkupString(P092_protoc.Localized));
            titre.CloseElement();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(7, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(8);
        builder.AddAttribute(9, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<ZoneFondBlanc>(10);
            contenu.AddAttribute(11, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(12, "p");
                zone.OpenElement(13, "img");
                zone.AddAttribute(14, "src", "img/icone-attention-securite.svg");
                // Alt attributes take plain strings, which are encoded, unlike the markup texts in
                // the body.
                zone.AddAttribute(15, "alt", accessibilite_texte_Securite.Localized);
                zone.AddAttribute(16, "class", "app-symboles-image");
                zone.CloseElement();
                zone.AddMarkupContent(17, "\r\n            ");
                zone.OpenElement(18, "img");
                zone.AddAttribute(19, "src", "img/icone-gant.svg");
                zone.AddAttribute(20, "alt", accessibilite_texte_Gants.Localized);
                zone.AddAttribute(21, "class", "app-symboles-image");
                zone.CloseElement();
                zone.AddMarkupContent(22, "\r\n            ");
                zone.OpenElement(23, "img");
                zone.AddAttribute(24, "src", "img/icone-masque.svg");
                zone.AddAttribute(25, "alt", accessibilite_texte_Masque.Localized);
                zone.AddAttribute(26, "class", "app-symboles-image");
                zone.CloseElement();
                zone.CloseElement();
                zone.AddMarkupContent(27, "\r\n\r\n        ");
                zone.OpenElement(28, "h2");
                zone.AddAttribute(29, "class", "app-fs-2");
                zone.AddContent(30, new MarkupString(P092_sstitre_sign_sym.Localized));
                zone.CloseElement();
                zone.AddMarkupContent(31, "\r\n\r\n        ");
                zone.OpenElement(32, "p");
                zone.AddContent(33, new MarkupString(P092_sign_sym.Localized));
                zone.CloseElement();
                zone.AddMarkupContent(34, "\r\n\r\n        ");
                // The list's children come in this order: interv1 markup, Lettre L, interv2
                // markup, Lettre C, Lettre A, Lettre B, then interv3 markup. Any li elements come
                // from the resource markup.
                zone.OpenElement(35, "ol");
                zone.AddContent(36, new MarkupString(P092_interv1.Localized));
                zone.AddMarkupContent(37, "\r\n            ");
                // Each Lettre gets its own ChildContent lambda. That lambda reads its
                // LocalizedString only when the Lettre renders it.
                zone.OpenComponent<Lettre>(38);
                zone.AddComponentParameter(39, "Type", Lettre.LettreType.L);
                zone.AddAttribute(40, "ChildContent", (RenderFragment)(lettre =>
                {
                    lettre.AddContent(41, new MarkupString(P092_intervL.Localized));
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(42, "\r\n            ");
                zone.AddContent(43, new MarkupString(P092_interv2.Localized));
                zone.AddMarkupContent(44, "\r\n            ");
                // The C, A and B letters follow each other with only whitespace between them, so
                // no resource text is rendered between them.
                zone.OpenComponent<Lettre>(45);
                zone.AddComponentParameter(46, "Type", Lettre.LettreType.C);
                zone.AddAttribute(47, "ChildContent", (RenderFragment)(lettre =>
                {
                    lettre.AddContent(48, new MarkupString(P092_intervC.Localized));
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(49, "\r\n            ");
                zone.OpenComponent<Lettre>(50);
                zone.AddComponentParameter(51, "Type", Lettre.LettreType.A);
                zone.AddAttribute(52, "ChildContent", (RenderFragment)(lettre =>
                {
                    lettre.AddContent(53, new MarkupString(P092_intervA.Localized));
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(54, "\r\n            ");
                zone.OpenComponent<Lettre>(55);
                zone.AddComponentParameter(56, "Type", Lettre.LettreType.B);
                zone.AddAttribute(57, "ChildContent", (RenderFragment)(lettre =>
                {
                    lettre.AddContent(58, new MarkupString(P092_intervB.Localized));
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(59, "\r\n            ");
                // interv3 is the last child of the list, after the B letter.
                zone.AddContent(60, new MarkupString(P092_interv3.Localized));
                zone.CloseElement();
            }));
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    public LocalizedString P092_titre { get; }
    public LocalizedString P092_protoc { get; }
    public LocalizedString P092_sstitre_sign_sym { get; }
    public LocalizedString P092_sign_sym { get; }
    public LocalizedString P092_interv1 { get; }
    public LocalizedString P092_intervL { get; }
    public LocalizedString P092_interv2 { get; }
    public LocalizedString P092_intervC { get; }
    public LocalizedString P092_intervA { get; }
    public LocalizedString P092_intervB { get; }
    public LocalizedString P092_interv3 { get; }


    private LocalizedString accessibilite_texte_Securite { get; }
    private LocalizedString accessibilite_texte_Gants { get; }
    private LocalizedString accessibilite_texte_Masque { get; }

    /// <summary>
    /// The constructor runs before injection. The lambdas capture this and defer every lookup, so
    /// Localized must not be read before _resourceManager is set or the lookup would hit a null
    /// reference.
    /// </summary>
    public P092_ObstAduInconsc()
    {
        P092_titre = new LocalizedString(() => _resourceManager["P092_ObstAduInconsc-titre"] ?? "");
        P092_protoc = new LocalizedString(() => _resourceManager["P092_ObstAduInconsc-protoc"] ?? "");
        // This one lacks a ?? fallback. A null lookup is interpolated as empty, producing
        // "<b></b>".
        P092_sstitre_sign_sym = new LocalizedString(() => $"<b>{_resourceManager["Commun-signes-symptomes"]}</b>");
        P092_sign_sym = new LocalizedString(() => _resourceManager["P092_ObstAduInconsc-sign-symp"] ?? "");
        // Keys follow the pattern fondblanc-contenu plus a suffix: 1, 2 and 3 for the plain markup
        // parts, and L, C, A and B for the matching Lettre types. Each property pairs with the
        // list slot in BuildRenderTree.
        P092_interv1 = new LocalizedString(() => _resourceManager["P092_ObstAduInconsc-fondblanc-contenu1"] ?? "");
        P092_intervL = new LocalizedString(() => _resourceManager["P092_ObstAduInconsc-fondblanc-contenuL"] ?? "");
        P092_interv2 = new LocalizedString(() => _resourceManager["P092_ObstAduInconsc-fondblanc-contenu2"] ?? "");
        P092_intervC = new LocalizedString(() => _resourceManager["P092_ObstAduInconsc-fondblanc-contenuC"] ?? "");
        P092_intervA = new LocalizedString(() => _resourceManager["P092_ObstAduInconsc-fondblanc-contenuA"] ?? "");
        P092_intervB = new LocalizedString(() => _resourceManager["P092_ObstAduInconsc-fondblanc-contenuB"] ?? "");
        P092_interv3 = new LocalizedString(() => _resourceManager["P092_ObstAduInconsc-fondblanc-contenu3"] ?? "");

        accessibilite_texte_Securite = new LocalizedString(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
        accessibilite_texte_Gants = new LocalizedString(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
        accessibilite_texte_Masque = new LocalizedString(() => _resourceManager["accessibilite_texte_Masque"] ?? "");
    }

    [Inject]
    private IStringLocalizer<Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
    [Inject]
    private IJSRuntime JSRuntime { get; set; }
    [Inject]
    private DBContext _context { get; set; }
    /// <summary>
    /// Filled by the component framework after construction and before the first render; all text
    /// lambdas above depend on it.
    /// </summary>
    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject]
    private NavigationManager _navigationManager { get; set; }
}
