/*
 * Renders the protocol page served at /P160_Engel by building the Blazor render tree in code
 * rather than from Razor markup. The constructor wraps each resource key in a LocalizedString
 * whose lambda looks the text up through the injected resource manager. BuildRenderTree reads
 * Localized on each one while rendering, so the texts come from whatever the manager returns at
 * that moment. Most texts are cast to MarkupString, so their resource values go into the page as
 * raw HTML. The page is a title header, then a white content zone holding two icons, a signs
 * heading and paragraph, an ordered intervention list with one lettered step, and a closing note.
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

[Route("/P160_Engel")]
public class P160_Engel : ComponentBase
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
    /// Each property is set once in the constructor and holds a lookup rather than a fixed string;
    /// the lambda inside is what produces the displayed text.
    /// </summary>
    public LocalizedString P160_titre { get; }
    public LocalizedString P160_protoc { get; }
    public LocalizedString P160_sstitre_sign_sym { get; }
    public LocalizedString P160_sign_sym { get; }
    public LocalizedString P160_interv1 { get; }
    public LocalizedString P160_intervL { get; }
    public LocalizedString P160_interv2 { get; }
    public LocalizedString P160_interv3 { get; }
    public LocalizedString P160_interv4 { get; }
    public LocalizedString P160_interv5 { get; }
    public LocalizedString P160_interv6 { get; }
    public LocalizedString P160_interv7 { get; }
    public LocalizedString P160_interv8 { get; }
    public LocalizedString P160_interv9 { get; }
    public LocalizedString P160_precision_mot { get; }
    public LocalizedString P160_precision_texte { get; }

    /// <summary>
    /// The alt texts for the two icons stay private because only rendering reads them.
    /// </summary>
    LocalizedString accessibilite_texte_Securite { get; }
    LocalizedString accessibilite_texte_Gants { get; }

    /// <summary>
    /// Blazor injects the properties after construction, so _resourceManager is still null here.
    /// Each lambda may only run at render time, and reading Localized inside the constructor would
    /// throw a NullReferenceException. The ?? fallback turns a null lookup into an empty string, so
    /// the casts and attributes below never receive null.
    /// </summary>
    public P160_Engel()
    {
        P160_titre = new LocalizedString(() => _resourceManager["P160_Engel-titre"] ?? "");
        // This Commun- key is also used by P170_EtatChoc, so changing its resource value changes
        // both pages.
        P160_protoc = new LocalizedString(() => _resourceManager["Commun-protoc-trau"] ?? "");
        // This line has no ?? fallback, but string concatenation treats null as empty, so a
        // missing value gives a bare <b></b>. The bold tags are added here and the whole string is
        // rendered as MarkupString, so any HTML in the resource passes through as well.
        P160_sstitre_sign_sym = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
        P160_sign_sym = new LocalizedString(() => _resourceManager["P160_Engel-sign-symp"] ?? "");
        P160_interv1 = new LocalizedString(() => _resourceManager["P160_Engel-interv1"] ?? "");
        P160_intervL = new LocalizedString(() => _resourceManager["P160_Engel-intervL"] ?? "");
        P160_interv2 = new LocalizedString(() => _resourceManager["P160_Engel-interv2"] ?? "");
        P160_interv3 = new LocalizedString(() => _resourceManager["P160_Engel-interv3"] ?? "");
        P160_interv4 = new LocalizedString(() => _resourceManager["P160_Engel-interv4"] ?? "");
        P160_interv5 = new LocalizedString(() => _resourceManager["P160_Engel-interv5"] ?? "");
        P160_interv6 = new LocalizedString(() => _resourceManager["P160_Engel-interv6"] ?? "");
        P160_interv7 = new LocalizedString(() => _resourceManager["P160_Engel-interv7"] ?? "");
        P160_interv8 = new LocalizedString(() => _resourceManager["P160_Engel-interv8"] ?? "");
        P160_interv9 = new LocalizedString(() => _resourceManager["P160_Engel-interv9"] ?? "");
        // The note label comes from a shared key while the note body is page-specific. Both are
        // passed to Precision as plain strings, not MarkupString.
        P160_precision_mot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
        P160_precision_texte = new LocalizedString(() => _resourceManager["P160_Engel-precision-texte"] ?? "");

        accessibilite_texte_Securite = new LocalizedString(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
        accessibilite_texte_Gants = new LocalizedString(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
    }

    /// <summary>
    /// The sequence numbers 0 to 58 run through the nested fragments as one series. Blazor's diff
    /// ties each number to one source call, so a new node needs a new number, and existing numbers
    /// must not be reused or reordered.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "P160_Engel");
        // The title fragment renders with its own builder, titre, but continues the numbering from
        // 3.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            // The title and the protocol label are cast to MarkupString, so their HTML is emitted
            // unencoded. " 16" is a literal appended after the label and does not change with the
            // language: a label X renders as "X 16" inside the span.
            titre.AddContent(3, (MarkupString)P160_titre.Localized);
            titre.AddMarkupContent(4, "\r\n    ");
            titre.OpenElement(5, "span");
            titre.AddContent(6, (MarkupString)P160_protoc.Localized);
            titre.AddContent(7, " 16");
            titre.CloseElement();
        }));
        builder.CloseComponent();
        // These literal line breaks and spaces only reproduce markup whitespace between nodes.
        // They can affect inline spacing but carry no content.
        builder.AddMarkupContent(8, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(9);
        builder.AddAttribute(10, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<ZoneFondBlanc>(11);
            contenu.AddAttribute(12, "ChildContent", (RenderFragment)(zone =>
            {
                // Both icons share one paragraph. Their alt texts are plain strings, so Blazor
                // encodes them as attribute values instead of inserting markup.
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
                // This second CloseElement closes the p opened before the first img. Open and
                // close calls must stay balanced or the tree is malformed.
                zone.CloseElement();
                zone.AddMarkupContent(23, "\r\n\r\n        ");

                zone.OpenElement(24, "h2");
                zone.AddAttribute(25, "class", "app-fs-2");
                zone.AddContent(26, (MarkupString)P160_sstitre_sign_sym.Localized);
                zone.CloseElement();
                zone.AddMarkupContent(27, "\r\n        ");
                zone.OpenElement(28, "p");
                zone.AddContent(29, (MarkupString)P160_sign_sym.Localized);
                zone.CloseElement();
                zone.AddMarkupContent(30, "\r\n        ");

                // No li elements are opened here; the ol receives raw markup fragments, so list
                // items and numbering come from the resource strings themselves. The type L Lettre
                // block sits between the first and second fragments, inside the list.
                zone.OpenElement(31, "ol");
                zone.AddContent(32, (MarkupString)P160_interv1.Localized);
                zone.AddMarkupContent(33, "\r\n            ");
                zone.OpenComponent<Lettre>(34);
                zone.AddComponentParameter(35, "Type", Lettre.LettreType.L);
                zone.AddAttribute(36, "ChildContent", (RenderFragment)(lettre =>
                {
                    lettre.AddContent(37, (MarkupString)P160_intervL.Localized);
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(38, "\r\n            ");
                zone.AddContent(39, (MarkupString)P160_interv2.Localized);
                zone.AddMarkupContent(40, "\r\n            ");
                zone.AddContent(41, (MarkupString)P160_interv3.Localized);
                zone.AddMarkupContent(42, "\r\n            ");
                zone.AddContent(43, (MarkupString)P160_interv4.Localized);
                zone.AddMarkupContent(44, "\r\n            ");
                zone.AddContent(45, (MarkupString)P160_interv5.Localized);
                zone.AddMarkupContent(46, "\r\n            ");
                zone.AddContent(47, (MarkupString)P160_interv6.Localized);
                zone.AddMarkupContent(48, "\r\n            ");
                zone.AddContent(49, (MarkupString)P160_interv7.Localized);
                zone.AddMarkupContent(50, "\r\n            ");
                zone.AddContent(51, (MarkupString)P160_interv8.Localized);
                zone.AddMarkupContent(52, "\r\n            ");
                zone.AddContent(53, (MarkupString)P160_interv9.Localized);
                zone.CloseElement();
                zone.AddMarkupContent(54, "\r\n\r\n        ");

                // In Mot mode, Precision receives the note word and the note text as separate
                // parameters. Their layout is left to that component.
                zone.OpenComponent<Precision>(55);
                zone.AddComponentParameter(56, "Type", Precision.TypePrecision.Mot);
                zone.AddComponentParameter(57, "Mot", P160_precision_mot.Localized);
                zone.AddComponentParameter(58, "Texte", P160_precision_texte.Localized);
                zone.CloseComponent();
            }));
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
