/*
 * Renders a fixed page at the route /P190_TrauTeteCol by building its RenderTreeBuilder output by
 * hand. It follows the same pattern as the other protocol pages. LocalizedString delegates read
 * resource keys from the injected resource manager each time BuildRenderTree asks for Localized. A
 * TitrePage header is followed by a ZoneContenu and a ZoneFondBlanc containing the icons, a
 * heading, a paragraph and an ordered list. The list holds one Lettre block followed by eight more
 * intervention strings, and a single Precision note closes the page. The header label comes from a
 * shared key, with a literal suffix appended in code.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Protocole;

/// <summary>
/// The route text and the nomPage literal passed to TitrePage are separate strings. Both must be
/// edited together to keep them matching.
/// </summary>
[Route("/P190_TrauTeteCol")]
public class P190_TrauTeteCol : ComponentBase
{
    /// <summary>
    /// These properties hold lookup delegates, not text. Each render re-runs the lookup through
    /// Localized.
    /// </summary>
    public LocalizedString P190_titre { get; }
    public LocalizedString P190_protoc { get; }
    public LocalizedString P190_sstitre_sign_sym { get; }
    public LocalizedString P190_sign_sym { get; }
    public LocalizedString P190_interv1 { get; }
    public LocalizedString P190_intervL { get; }
    public LocalizedString P190_interv2 { get; }
    public LocalizedString P190_interv3 { get; }
    public LocalizedString P190_interv4 { get; }
    public LocalizedString P190_interv5 { get; }
    public LocalizedString P190_interv6 { get; }
    public LocalizedString P190_interv7 { get; }
    public LocalizedString P190_interv8 { get; }
    public LocalizedString P190_interv9 { get; }
    public LocalizedString P190_precision_texte { get; }
    /// <summary>
    /// These are used only as img alt texts, passed as ordinary encoded attribute strings.
    /// </summary>
    private LocalizedString accessibilite_texte_Securite { get; }
    private LocalizedString accessibilite_texte_Gants { get; }

    /// <summary>
    /// The lambdas defer access to _resourceManager because Blazor assigns [Inject] properties only
    /// after construction. Reading it here would find the property still null.
    /// </summary>
    public P190_TrauTeteCol()
    {
        P190_titre = new(() => _resourceManager["P190_TrauTeteCol-titre"] ?? "");
        // The protocol label uses a Commun key shared with other pages, not a key specific to this
        // one. The page-specific suffix is added later in the render code.
        P190_protoc = new(() => _resourceManager["Commun-protoc-trau"] ?? "");
        // This delegate has no null fallback. A null lookup result concatenates as empty text,
        // giving an empty bold element.
        P190_sstitre_sign_sym = new(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
        P190_sign_sym = new(() => _resourceManager["P190_TrauTeteCol-sign-symp"] ?? "");
        P190_interv1 = new(() => _resourceManager["P190_TrauTeteCol-interv1"] ?? "");
        P190_intervL = new(() => _resourceManager["P190_TrauTeteCol-intervL"] ?? "");
        P190_interv2 = new(() => _resourceManager["P190_TrauTeteCol-interv2"] ?? "");
        P190_interv3 = new(() => _resourceManager["P190_TrauTeteCol-interv3"] ?? "");
        P190_interv4 = new(() => _resourceManager["P190_TrauTeteCol-interv4"] ?? "");
        P190_interv5 = new(() => _resourceManager["P190_TrauTeteCol-interv5"] ?? "");
        P190_interv6 = new(() => _resourceManager["P190_TrauTeteCol-interv6"] ?? "");
        P190_interv7 = new(() => _resourceManager["P190_TrauTeteCol-interv7"] ?? "");
        P190_interv8 = new(() => _resourceManager["P190_TrauTeteCol-interv8"] ?? "");
        P190_interv9 = new(() => _resourceManager["P190_TrauTeteCol-interv9"] ?? "");
        P190_precision_texte = new(() => _resourceManager["P190_TrauTeteCol-precision2-texte"] ?? "");
        accessibilite_texte_Securite = new(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
        accessibilite_texte_Gants = new(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
    }

    [Inject]
    private IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; } = default!;

    [Inject]
    private IJSRuntime JSRuntime { get; set; } = default!;

    [Inject]
    private Secourisme.Data.DBContext _context { get; set; } = default!;

    [Inject]
    private LocalizationResourceManager.Maui.ILocalizationResourceManager _resourceManager { get; set; } = default!;

    [Inject]
    private NavigationManager _navigationManager { get; set; } = default!;

    /// <summary>
    /// Sequence numbers are fixed per call site and increase through the nested fragments. The
    /// diffing step relies on them to match frames between renders, so reordering lines without
    /// renumbering breaks the matching.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "P190_TrauTeteCol");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            titre.AddContent(3, (MarkupString)P190_titre.Localized);
            titre.AddMarkupContent(4, "\r\n    ");
            titre.OpenElement(5, "span");
            titre.AddContent(6, (MarkupString)P190_protoc.Localized);
            // The suffix is plain string content, so the renderer HTML-encodes it. It follows the
            // shared protocol label inside the same span.
            titre.AddContent(7, " 19");
            titre.CloseElement();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(8, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(9);
        builder.AddAttribute(10, "ChildContent", (RenderFragment)(zone =>
        {
            zone.OpenComponent<ZoneFondBlanc>(11);
            zone.AddAttribute(12, "ChildContent", (RenderFragment)(contenu =>
            {
                // Both icons share one paragraph. Each img element is closed before the paragraph
                // is closed.
                contenu.OpenElement(13, "p");
                contenu.OpenElement(14, "img");
                contenu.AddAttribute(15, "src", "img/icone-attention-securite.svg");
                contenu.AddAttribute(16, "alt", accessibilite_texte_Securite.Localized);
                contenu.AddAttribute(17, "class", "app-symboles-image");
                contenu.CloseElement();
                contenu.AddMarkupContent(18, "\r\n            ");
                contenu.OpenElement(19, "img");
                contenu.AddAttribute(20, "src", "img/icone-gant.svg");
                contenu.AddAttribute(21, "alt", accessibilite_texte_Gants.Localized);
                contenu.AddAttribute(22, "class", "app-symboles-image");
                contenu.CloseElement();
                contenu.CloseElement();
                contenu.AddMarkupContent(23, "\r\n\r\n        ");

                contenu.OpenElement(24, "h2");
                contenu.AddAttribute(25, "class", "app-fs-2");
                contenu.AddContent(26, (MarkupString)P190_sstitre_sign_sym.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(27, "\r\n        ");
                contenu.OpenElement(28, "p");
                contenu.AddContent(29, (MarkupString)P190_sign_sym.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(30, "\r\n        ");

                // The ol receives no li elements from code. All list structure must come from the
                // raw markup in the interv resource strings and in the Lettre content.
                contenu.OpenElement(31, "ol");
                contenu.AddContent(32, (MarkupString)P190_interv1.Localized);
                contenu.AddMarkupContent(33, "\r\n            ");
                // The Lettre block comes right after the first intervention string. The remaining
                // eight strings follow it in numeric order.
                contenu.OpenComponent<Lettre>(34);
                contenu.AddComponentParameter(35, "Type", Lettre.LettreType.L);
                contenu.AddAttribute(36, "ChildContent", (RenderFragment)(lettre =>
                {
                    lettre.AddContent(37, (MarkupString)P190_intervL.Localized);
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(38, "\r\n            ");
                contenu.AddContent(39, (MarkupString)P190_interv2.Localized);
                contenu.AddMarkupContent(40, "\r\n            ");
                contenu.AddContent(41, (MarkupString)P190_interv3.Localized);
                contenu.AddMarkupContent(42, "\r\n            ");
                contenu.AddContent(43, (MarkupString)P190_interv4.Localized);
                contenu.AddMarkupContent(44, "\r\n            ");
                contenu.AddContent(45, (MarkupString)P190_interv5.Localized);
                contenu.AddMarkupContent(46, "\r\n            ");
                contenu.AddContent(47, (MarkupString)P190_interv6.Localized);
                contenu.AddMarkupContent(48, "\r\n            ");
                contenu.AddContent(49, (MarkupString)P190_interv7.Localized);
                contenu.AddMarkupContent(50, "\r\n            ");
                contenu.AddContent(51, (MarkupString)P190_interv8.Localized);
                contenu.AddMarkupContent(52, "\r\n            ");
                // The ninth string is the last child of the ol, and CloseElement right after it
                // ends the list. Anything added after that line falls outside the list.
                contenu.AddContent(53, (MarkupString)P190_interv9.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(54, "\r\n\r\n        ");

                // Unlike the notes on the other protocol page, only Type and Texte are passed
                // here. No Mot value is supplied, so Precision uses whatever default it defines
                // for that parameter.
                contenu.OpenComponent<Precision>(55);
                contenu.AddComponentParameter(56, "Type", Precision.TypePrecision.Mot);
                contenu.AddComponentParameter(57, "Texte", P190_precision_texte.Localized);
                contenu.CloseComponent();
            }));
            zone.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
