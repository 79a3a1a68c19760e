/*
 * Renders the protocol page served at /P170_EtatChoc by building its Blazor render tree in code.
 * Its layout matches P160_Engel without the closing note. The constructor stores resource-manager
 * lookups as LocalizedString lambdas, and BuildRenderTree evaluates them while rendering. The
 * output is a title with the protocol number, a white zone with two icons, a signs heading and
 * paragraph, and an ordered intervention list with one lettered step.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;

namespace Secourisme.Components.Pages.Protocole;

[Route("/P170_EtatChoc")]
public class P170_EtatChoc : ComponentBase
{
    [Inject]
    private Microsoft.Extensions.Localization.IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;

    [Inject]
    private IJSRuntime JSRuntime { get; set; } = default!;

    [Inject]
    private DBContext _context { get; set; } = default!;

    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; } = default!;

    [Inject]
    private NavigationManager _navigationManager { get; set; } = default!;

    /// <summary>
    /// All of these are assigned once in the constructor; the text itself is fetched only when
    /// Localized is read.
    /// </summary>
    public LocalizedString P170_titre { get; }
    public LocalizedString P170_protoc { get; }
    public LocalizedString P170_sstitre_sign_sym { get; }
    public LocalizedString P170_sign_sym { get; }
    public LocalizedString P170_interv1 { get; }
    public LocalizedString P170_intervL { get; }
    public LocalizedString P170_interv2 { get; }
    public LocalizedString P170_interv3 { get; }
    public LocalizedString P170_interv4 { get; }
    public LocalizedString P170_interv5 { get; }
    public LocalizedString P170_interv6 { get; }
    public LocalizedString P170_interv7 { get; }
    public LocalizedString P170_interv8 { get; }
    public LocalizedString P170_interv9 { get; }

    LocalizedString accessibilite_texte_Securite { get; }
    LocalizedString accessibilite_texte_Gants { get; }

    /// <summary>
    /// Injection happens after construction, so these lambdas must not run yet; reading
    /// _resourceManager now would throw. Every lookup falls back to "" when the manager returns
    /// null, except the sub-heading.
    /// </summary>
    public P170_EtatChoc()
    {
        P170_titre = new LocalizedString(() => _resourceManager["P170_EtatChoc-titre"] ?? "");
        P170_protoc = new LocalizedString(() => _resourceManager["Commun-protoc-trau"] ?? "");
        // A null lookup here concatenates as empty, which yields "<b></b>". The bold wrapper is
        // raw HTML because the value is later cast to MarkupString.
        P170_sstitre_sign_sym = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
        P170_sign_sym = new LocalizedString(() => _resourceManager["P170_EtatChoc-sign-symp"] ?? "");
        P170_interv1 = new LocalizedString(() => _resourceManager["P170_EtatChoc-interv1"] ?? "");
        P170_intervL = new LocalizedString(() => _resourceManager["P170_EtatChoc-intervL"] ?? "");
        P170_interv2 = new LocalizedString(() => _resourceManager["P170_EtatChoc-interv2"] ?? "");
        P170_interv3 = new LocalizedString(() => _resourceManager["P170_EtatChoc-interv3"] ?? "");
        P170_interv4 = new LocalizedString(() => _resourceManager["P170_EtatChoc-interv4"] ?? "");
        P170_interv5 = new LocalizedString(() => _resourceManager["P170_EtatChoc-interv5"] ?? "");
        P170_interv6 = new LocalizedString(() => _resourceManager["P170_EtatChoc-interv6"] ?? "");
        P170_interv7 = new LocalizedString(() => _resourceManager["P170_EtatChoc-interv7"] ?? "");
        P170_interv8 = new LocalizedString(() => _resourceManager["P170_EtatChoc-interv8"] ?? "");
        P170_interv9 = new LocalizedString(() => _resourceManager["P170_EtatChoc-interv9"] ?? "");

        accessibilite_texte_Securite = new LocalizedString(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
        accessibilite_texte_Gants = new LocalizedString(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
    }

    /// <summary>
    /// The sequence numbers run 0 to 53 across the nested fragments. Each must stay bound to its
    /// source call so the diff can match nodes between renders, so new nodes need fresh numbers
    /// instead of renumbering.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "P170_EtatChoc");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            titre.AddContent(3, (MarkupString)P170_titre.Localized);
            titre.AddMarkupContent(4, "\r\n    ");
            titre.OpenElement(5, "span");
            titre.AddContent(6, (MarkupString)P170_protoc.Localized);
            // The number " 17" is a literal, not a resource, and its leading space separates it
            // from the protocol label in the span.
            titre.AddContent(7, " 17");
            titre.CloseElement();
        }));
        builder.CloseComponent();
        // The whitespace markup only mirrors line breaks between sibling nodes and adds no
        // content.
        builder.AddMarkupContent(8, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(9);
        builder.AddAttribute(10, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<ZoneFondBlanc>(11);
            contenu.AddAttribute(12, "ChildContent", (RenderFragment)(zone =>
            {
                // The icon alt texts are plain attribute strings and are HTML-encoded, unlike the
                // MarkupString content below.
                zone.OpenElement(13, "p");
                zone.OpenElement(14, "img");
                zone.AddAttribute(15, "src", "img/icone-attention-securite.svg");
                zone.AddAttribute(16, "alt", accessibilite_texte_Securite.Localized);
                zone.AddAttribute(17, "class", "app-symboles-image");
                zone.CloseElement();
                zone.AddMarkupContent(18, "\r\n            ");
                zone.OpenElement(19, "img");
                zone.AddAttribute(20, "src", "img/icone-gant.svg");
                zone.AddAttribute(21, "alt", accessibilite_texte_Gants.Localized);
                zone.AddAttribute(22, "class", "app-symboles-image");
                zone.CloseElement();
                // This closes the paragraph around both icons. Each OpenElement needs a matching
                // CloseElement in the same order.
                zone.CloseElement();
                zone.AddMarkupContent(23, "\r\n\r\n        ");

                zone.OpenElement(24, "h2");
                zone.AddAttribute(25, "class", "app-fs-2");
                zone.AddContent(26, (MarkupString)P170_sstitre_sign_sym.Localized);
                zone.CloseElement();
                zone.AddMarkupContent(27, "\r\n        ");
                zone.OpenElement(28, "p");
                zone.AddContent(29, (MarkupString)P170_sign_sym.Localized);
                zone.CloseElement();
                zone.AddMarkupContent(30, "\r\n        ");

                // The list content is inserted as raw markup with no li opened in code, so any
                // item structure must come from the resource values. The Lettre of type L appears
                // between the first and second fragments.
                zone.OpenElement(31, "ol");
                zone.AddContent(32, (MarkupString)P170_interv1.Localized);
                zone.AddMarkupContent(33, "\r\n            ");
                zone.OpenComponent<Lettre>(34);
                zone.AddComponentParameter(35, "Type", Lettre.LettreType.L);
                zone.AddAttribute(36, "ChildContent", (RenderFragment)(lettre =>
                {
                    lettre.AddContent(37, (MarkupString)P170_intervL.Localized);
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(38, "\r\n            ");
                zone.AddContent(39, (MarkupString)P170_interv2.Localized);
                zone.AddMarkupContent(40, "\r\n            ");
                zone.AddContent(41, (MarkupString)P170_interv3.Localized);
                zone.AddMarkupContent(42, "\r\n            ");
                zone.AddContent(43, (MarkupString)P170_interv4.Localized);
                zone.AddMarkupContent(44, "\r\n            ");
                zone.AddContent(45, (MarkupString)P170_interv5.Localized);
                zone.AddMarkupContent(46, "\r\n            ");
                zone.AddContent(47, (MarkupString)P170_interv6.Localized);
                zone.AddMarkupContent(48, "\r\n            ");
                zone.AddContent(49, (MarkupString)P170_interv7.Localized);
                zone.AddMarkupContent(50, "\r\n            ");
                zone.AddContent(51, (MarkupString)P170_interv8.Localized);
                zone.AddMarkupContent(52, "\r\n            ");
                zone.AddContent(53, (MarkupString)P170_interv9.Localized);
                // This closes the ol, which ends the page content; unlike P160_Engel, no Precision
                // note follows.
                zone.CloseElement();
            }));
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
