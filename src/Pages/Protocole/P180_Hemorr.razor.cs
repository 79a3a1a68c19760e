/*
 * Renders a fixed page at the route /P180_Hemorr as a Blazor component that builds its output
 * directly with RenderTreeBuilder calls. Each text block is a LocalizedString whose delegate reads
 * a key from the injected resource manager. The lookup runs when BuildRenderTree reads Localized,
 * not when the component is constructed. The output is a TitrePage header followed by a
 * ZoneContenu that wraps one ZoneFondBlanc. Inside it, in a fixed order, come two icons, a heading
 * and paragraph, an ordered list with a Lettre block, two Precision notes, a subheading and two
 * loose text blocks. Most values are inserted as MarkupString, so the resource text supplies its
 * own HTML.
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
/// The router matches this exact path. The nomPage value passed to TitrePage below repeats the same
/// text as a separate literal, so renaming one does not rename the other.
/// </summary>
[Route("/P180_Hemorr")]
public class P180_Hemorr : ComponentBase
{
    /// <summary>
    /// Each property wraps a delegate rather than a stored string. Reading Localized repeats the
    /// resource lookup, so a later render shows the text for whatever culture the resource manager
    /// is set to at that time.
    /// </summary>
    public LocalizedString P180_titre { get; }
    public LocalizedString P180_protoc { get; }
    public LocalizedString P180_sstitre_sign_sym { get; }
    public LocalizedString P180_bloc { get; }
    public LocalizedString P180_interv1 { get; }
    public LocalizedString P180_intervL { get; }
    public LocalizedString P180_interv2 { get; }
    public LocalizedString P180_precision_mot { get; }
    public LocalizedString P180_precision1_texte { get; }
    public LocalizedString P180_sstitre_plaies_complexes { get; }
    public LocalizedString P180_plaies_complexes_contenu { get; }
    public LocalizedString P180_precision2_texte { get; }
    public LocalizedString P180_attention_contenu { get; }
    /// <summary>
    /// These two are used only as img alt attributes further down. The builder passes them as
    /// ordinary attribute strings, not markup.
    /// </summary>
    private LocalizedString accessibilite_texte_Securite { get; }
    private LocalizedString accessibilite_texte_Gants { get; }

    /// <summary>
    /// The delegates capture this and read _resourceManager only when invoked. Blazor sets [Inject]
    /// properties after the constructor has run, so a direct lookup here would find the property
    /// still null.
    /// </summary>
    public P180_Hemorr()
    {
        P180_titre = new(() => _resourceManager["P180_Hemorr-titre"] ?? "");
        P180_protoc = new(() => _resourceManager["P180_Hemorr-protoc"] ?? "");
        // This delegate has no null fallback. String concatenation treats a null lookup result as
        // empty, so a missing key renders as an empty bold element rather than throwing.
        P180_sstitre_sign_sym = new(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
        P180_bloc = new(() => _resourceManager["P180_Hemorr-sign-symp"] ?? "");
        P180_interv1 = new(() => _resourceManager["P180_Hemorr-interv1"] ?? "");
        P180_intervL = new(() => _resourceManager["P180_Hemorr-intervL"] ?? "");
        P180_interv2 = new(() => _resourceManager["P180_Hemorr-interv2"] ?? "");
        P180_precision_mot = new(() => _resourceManager["Commun-note"] ?? "");
        P180_precision1_texte = new(() => _resourceManager["P180_Hemorr-precision"] ?? "");
        P180_sstitre_plaies_complexes = new(() => _resourceManager["P180_Hemorr-plaies_complexes-sstitre"] ?? "");
        P180_plaies_complexes_contenu = new(() => _resourceManager["P180_Hemorr-plaies_complexes-contenu"] ?? "");
        P180_precision2_texte = new(() => _resourceManager["P180_Hemorr-precision2"] ?? "");
        P180_attention_contenu = new(() => _resourceManager["P180_Hemorr-dignite-hypothermie"] ?? "");
        accessibilite_texte_Securite = new(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
        accessibilite_texte_Gants = new(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
    }

    [Inject]
    private IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; } = default!;

    [Inject]
    private IJSRuntime JSRuntime { get; set; } = default!;

    [Inject]
    private Secourisme.Data.DBContext _context { get; set; } = default!;

    /// <summary>
    /// This is the only service the constructor delegates read. Every visible string on the page
    /// comes from it through the keys listed above.
    /// </summary>
    [Inject]
    private LocalizationResourceManager.Maui.ILocalizationResourceManager _resourceManager { get; set; } = default!;

    [Inject]
    private NavigationManager _navigationManager { get; set; } = default!;

    /// <summary>
    /// Sequence numbers must stay constant and increasing for each call site, including inside the
    /// nested lambdas, which carry on the count. The diffing step matches frames between renders by
    /// these numbers. Every Open call must be closed by the matching CloseElement or CloseComponent
    /// before its parent closes.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // TitrePage receives the page name as a literal parameter and its body as a ChildContent
        // fragment. The fragment holds the localized title followed by the protocol label in a
        // span.
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "P180_Hemorr");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            // The cast makes the renderer insert the string as raw HTML instead of encoding it.
            // Tags contained in the resource value therefore become real elements.
            titre.AddContent(3, (MarkupString)P180_titre.Localized);
            // These whitespace text nodes only copy the spacing of the markup layout. They have no
            // effect on the structure of the page.
            titre.AddMarkupContent(4, "\r\n    ");
            titre.OpenElement(5, "span");
            titre.AddContent(6, (MarkupString)P180_protoc.Localized);
            titre.CloseElement();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(7, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(8);
        builder.AddAttribute(9, "ChildContent", (RenderFragment)(zone =>
        {
            zone.OpenComponent<ZoneFondBlanc>(10);
            zone.AddAttribute(11, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenElement(12, "p");
                // The two icons sit side by side inside one paragraph. Each img element is closed
                // before the paragraph itself is closed.
                contenu.OpenElement(13, "img");
                contenu.AddAttribute(14, "src", "img/icone-attention-securite.svg");
                contenu.AddAttribute(15, "alt", accessibilite_texte_Securite.Localized);
                contenu.AddAttribute(16, "class", "app-symboles-image");
                contenu.CloseElement();
                contenu.AddMarkupContent(17, "\r\n            ");
                contenu.OpenElement(18, "img");
                contenu.AddAttribute(19, "src", "img/icone-gant.svg");
                contenu.AddAttribute(20, "alt", accessibilite_texte_Gants.Localized);
                contenu.AddAttribute(21, "class", "app-symboles-image");
                contenu.CloseElement();
                contenu.CloseElement();
                contenu.AddMarkupContent(22, "\r\n\r\n        ");

                contenu.OpenElement(23, "h2");
                contenu.AddAttribute(24, "class", "app-fs-2");
                contenu.AddContent(25, (MarkupString)P180_sstitre_sign_sym.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(26, "\r\n        ");
                contenu.OpenElement(27, "p");
                contenu.AddContent(28, (MarkupString)P180_bloc.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(29, "\r\n        ");

                // No li elements are opened in code. Any list items inside this ol come from the
                // raw markup of the interv resource strings and the Lettre content placed between
                // them.
                contenu.OpenElement(30, "ol");
                contenu.AddContent(31, (MarkupString)P180_interv1.Localized);
                contenu.AddMarkupContent(32, "\r\n            ");
                // The Lettre block sits between the first and second intervention strings, inside
                // the ol. Its child content is the intervL resource text, inserted as raw markup.
                contenu.OpenComponent<Lettre>(33);
                contenu.AddComponentParameter(34, "Type", Lettre.LettreType.L);
                contenu.AddAttribute(35, "ChildContent", (RenderFragment)(lettre =>
                {
                    lettre.AddContent(36, (MarkupString)P180_intervL.Localized);
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(37, "\r\n            ");
                contenu.AddContent(38, (MarkupString)P180_interv2.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(39, "\r\n\r\n        ");

                // Precision takes Mot and Texte as plain string parameters. How they are
                // displayed, including whether any markup in them is kept, is decided inside
                // Precision.
                contenu.OpenComponent<Precision>(40);
                contenu.AddComponentParameter(41, "Type", Precision.TypePrecision.Mot);
                contenu.AddComponentParameter(42, "Mot", P180_precision_mot.Localized);
                contenu.AddComponentParameter(43, "Texte", P180_precision1_texte.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(44, "\r\n\r\n        ");

                contenu.OpenElement(45, "h3");
                contenu.AddAttribute(46, "class", "app-fs-2");
                contenu.AddContent(47, (MarkupString)P180_sstitre_plaies_complexes.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(48, "\r\n        ");
                // This block is added without a wrapping element. Any paragraph structure must
                // come from the resource text itself.
                contenu.AddContent(49, (MarkupString)P180_plaies_complexes_contenu.Localized);
                contenu.AddMarkupContent(50, "\r\n\r\n        ");

                // The second note reuses the same Mot label as the first and changes only its
                // Texte. Editing P180_precision_mot changes the label on both notes.
                contenu.OpenComponent<Precision>(51);
                contenu.AddComponentParameter(52, "Type", Precision.TypePrecision.Mot);
                contenu.AddComponentParameter(53, "Mot", P180_precision_mot.Localized);
                contenu.AddComponentParameter(54, "Texte", P180_precision2_texte.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(55, "\r\n\r\n        ");

                // This is the last child of ZoneFondBlanc, again inserted without a wrapper. It
                // must stay before the closing brace so that it renders inside the white zone.
                contenu.AddContent(56, (MarkupString)P180_attention_contenu.Localized);
            }));
            zone.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
