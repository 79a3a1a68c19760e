/*
 * Renders the /P200_TrauExtr protocol page as a single white panel. The panel holds a title with a
 * protocol label, two warning icons with localized alt text, a bold signs-and-symptoms heading and
 * paragraph, an ordered list of intervention steps with one lettered item after the first, and a
 * closing note. Every string is a LocalizedString built in the constructor around a deferred
 * resource lookup. BuildRenderTree reads each Localized value while emitting the tree, so the
 * resource manager is only touched after injection has filled it in.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using static Secourisme.Components.Composants.Precision;
using static Secourisme.Components.Composants.NavReponse;
using static Secourisme.Components.Composants.Lettre;
using static Secourisme.Components.Composants.NavReponseBloc;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Protocole;

[Route("/P200_TrauExtr")]
public class P200_TrauExtr : ComponentBase
{
    #region Titres
    /// <summary>
    /// Public get-only LocalizedString properties, each set once in the constructor. Reading
    /// Localized runs the lookup again, so the text follows the current language at each render.
    /// </summary>
    public LocalizedString P200_titre { get; }
    public LocalizedString P200_protoc { get; }
    #endregion
    #region Texte
    public LocalizedString P200_sstitre_sign_sym { get; }
    public LocalizedString P200_sign_sym { get; }
    #endregion
    #region Interventions
    public LocalizedString P200_interv1 { get; }
    /// <summary>
    /// P200_intervL is not one of the numbered steps. It is rendered inside a Lettre component
    /// placed between interv1 and interv2 in the list.
    /// </summary>
    public LocalizedString P200_intervL { get; }
    public LocalizedString P200_interv2 { get; }
    public LocalizedString P200_interv3 { get; }
    public LocalizedString P200_interv4 { get; }
    public LocalizedString P200_interv5 { get; }
    public LocalizedString P200_interv6 { get; }
    public LocalizedString P200_interv7 { get; }
    public LocalizedString P200_interv8 { get; }
    public LocalizedString P200_interv9 { get; }
    public LocalizedString P200_interv10 { get; }
    #endregion
    #region Note
    public LocalizedString P200_precision_mot { get; }
    public LocalizedString P200_precision_texte { get; }
    #endregion
    #region Table d'accessibilitié
    /// <summary>
    /// With no access modifier these two are private. They supply alt text for the two icons rather
    /// than visible content.
    /// </summary>
    LocalizedString accessibilite_texte_Securite { get; }
    LocalizedString accessibilite_texte_Gants { get; }
    #endregion

    [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
    [Inject] private IJSRuntime JSRuntime { get; set; }
    [Inject] private DBContext _context { get; set; }
    /// <summary>
    /// Filled in by injection after construction; every lookup in the constructor's lambdas goes
    /// through it.
    /// </summary>
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] private NavigationManager _navigationManager { get; set; }

    /// <summary>
    /// Only captures lookups, because the injected resource manager is still null at this point and
    /// dereferencing it directly would throw. Every lookup except the bold heading falls back to
    /// empty text when the result is null.
    /// </summary>
    public P200_TrauExtr()
    {
        #region Titres
        P200_titre = new(() => _resourceManager["P200_TrauExtr-titre"] ?? "");
        P200_protoc = new(() => _resourceManager["Commun-protoc-trau"] ?? "");
        #endregion
        #region Texte
        // Wraps the shared signs-and-symptoms entry in <b> tags at lookup time and has no ??
        // fallback. A null lookup interpolates as empty, which gives an empty bold element.
        P200_sstitre_sign_sym = new(() => $"<b>{_resourceManager["Commun-signes-symptomes"]}</b>");
        P200_sign_sym = new(() => _resourceManager["P200_TrauExtr-sign-symp"] ?? "");
        #endregion
        #region Interventions
        P200_interv1 = new(() => _resourceManager["P200_TrauExtr-interv1"] ?? "");
        P200_intervL = new(() => _resourceManager["P200_TrauExtr-intervL"] ?? "");
        P200_interv2 = new(() => _resourceManager["P200_TrauExtr-interv2"] ?? "");
        P200_interv3 = new(() => _resourceManager["P200_TrauExtr-interv3"] ?? "");
        P200_interv4 = new(() => _resourceManager["P200_TrauExtr-interv4"] ?? "");
        P200_interv5 = new(() => _resourceManager["P200_TrauExtr-interv5"] ?? "");
        P200_interv6 = new(() => _resourceManager["P200_TrauExtr-interv6"] ?? "");
        P200_interv7 = new(() => _resourceManager["P200_TrauExtr-interv7"] ?? "");
        P200_interv8 = new(() => _resourceManager["P200_TrauExtr-interv8"] ?? "");
        P200_interv9 = new(() => _resourceManager["P200_TrauExtr-interv9"] ?? "");
        P200_interv10 = new(() => _resourceManager["P200_TrauExtr-interv10"] ?? "");
        #endregion
        #region Note
        P200_precision_mot = new(() => _resourceManager["Commun-note"] ?? "");
        // The note pairs the shared Commun-note word with page-specific text, and Precision
        // receives them as separate Mot and Texte parameters.
        P200_precision_texte = new(() => _resourceManager["P200_TrauExtr-TraumExtremFin-precision2-texte"] ?? "");
        #endregion
        #region Table d'accessibilitié
        accessibilite_texte_Securite = new(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
        accessibilite_texte_Gants = new(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
        #endregion

    }

    /// <summary>
    /// Sequence numbers run from 0 to 60 across the outer builder and all nested fragments, each
    /// literal fixed to one call site. Blazor's diff relies on that stability, so new content needs
    /// new numbers rather than a renumbering of neighbours.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "P200_TrauExtr");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            titre.AddContent(3, (MarkupString)P200_titre.Localized);
            titre.AddMarkupContent(4, "\r\n    ");
            titre.OpenElement(5, "span");
            titre.AddContent(6, (MarkupString)P200_protoc.Localized);
            // A literal " 20" is appended as plain text after the protocol label inside the same
            // span, so only the label comes from resources.
            titre.AddContent(7, " 20");
            titre.CloseElement();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(8, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(9);
        builder.AddAttribute(10, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<ZoneFondBlanc>(11);
            contenu.AddAttribute(12, "ChildContent", (RenderFragment)(zone =>
            {
                // Both icons sit in one paragraph. Their alt text is localized, so assistive tools
                // announce them in the current language.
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
                zone.CloseElement();
                zone.AddMarkupContent(23, "\r\n\r\n        ");

                zone.OpenElement(24, "h2");
                zone.AddAttribute(25, "class", "app-fs-2");
                // Cast to MarkupString so the <b> tags added in the constructor render as bold
                // rather than as escaped text.
                zone.AddContent(26, (MarkupString)P200_sstitre_sign_sym.Localized);
                zone.CloseElement();
                zone.AddMarkupContent(27, "\r\n        ");
                zone.OpenElement(28, "p");
                zone.AddContent(29, (MarkupString)P200_sign_sym.Localized);
                zone.CloseElement();
                zone.AddMarkupContent(30, "\r\n        ");

                // No li element is opened here. The list items come only from the markup in the
                // resource strings and from whatever the Lettre component produces.
                zone.OpenElement(31, "ol");
                zone.AddContent(32, (MarkupString)P200_interv1.Localized);
                zone.AddMarkupContent(33, "\r\n            ");
                // The Lettre item with LettreType.L goes right after the first step and before
                // interv2. Moving these calls changes its place in the list.
                zone.OpenComponent<Lettre>(34);
                zone.AddComponentParameter(35, "Type", LettreType.L);
                zone.AddAttribute(36, "ChildContent", (RenderFragment)(lettre =>
                {
                    lettre.AddContent(37, (MarkupString)P200_intervL.Localized);
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(38, "\r\n            ");
                // Steps 2 to 10 follow in fixed order. The whitespace markup nodes between them
                // only shape the emitted HTML's formatting.
                zone.AddContent(39, (MarkupString)P200_interv2.Localized);
                zone.AddMarkupContent(40, "\r\n            ");
                zone.AddContent(41, (MarkupString)P200_interv3.Localized);
                zone.AddMarkupContent(42, "\r\n            ");
                zone.AddContent(43, (MarkupString)P200_interv4.Localized);
                zone.AddMarkupContent(44, "\r\n            ");
                zone.AddContent(45, (MarkupString)P200_interv5.Localized);
                zone.AddMarkupContent(46, "\r\n            ");
                zone.AddContent(47, (MarkupString)P200_interv6.Localized);
                zone.AddMarkupContent(48, "\r\n            ");
                zone.AddContent(49, (MarkupString)P200_interv7.Localized);
                zone.AddMarkupContent(50, "\r\n            ");
                zone.AddContent(51, (MarkupString)P200_interv8.Localized);
                zone.AddMarkupContent(52, "\r\n            ");
                zone.AddContent(53, (MarkupString)P200_interv9.Localized);
                zone.AddMarkupContent(54, "\r\n            ");
                zone.AddContent(55, (MarkupString)P200_interv10.Localized);
                zone.CloseElement();
                zone.AddMarkupContent(56, "\r\n\r\n        ");

                // TypePrecision.Mot takes both a Mot label and a Texte, unlike the Crochet type on
                // M001_ProbMed, which is given only Texte.
                zone.OpenComponent<Precision>(57);
                zone.AddComponentParameter(58, "Type", TypePrecision.Mot);
                zone.AddComponentParameter(59, "Mot", P200_precision_mot.Localized);
                zone.AddComponentParameter(60, "Texte", P200_precision_texte.Localized);
                zone.CloseComponent();
            }));
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
