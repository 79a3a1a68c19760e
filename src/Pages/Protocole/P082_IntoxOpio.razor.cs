/*
 * Renders a routed Blazor protocol page by hand in BuildRenderTree. A TitrePage header holds the
 * title and a span with the protocol label. A ZoneContenu wraps a ZoneFondBlanc that holds two
 * icons, a bold heading, a text paragraph, an ordered list and a closing Precision note. Every
 * text comes from a LocalizedString built in the constructor. Its lambda reads the injected
 * resource manager only when Localized is read during rendering, so each render shows the current
 * language's text.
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
/// The path is the class name, and the same name is passed to TitrePage as nomPage.
/// </summary>
[Route("/P082_IntoxOpio")]
public class P082_IntoxOpio : ComponentBase
{
    /// <summary>
    /// Sequence numbers are literal constants that the renderer's diff uses to match frames between
    /// renders. They are unique across this method and its nested fragments, so new nodes should
    /// get fresh increasing constants, never computed values.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "P082_IntoxOpio");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            // MarkupString inserts the resource text as raw HTML without encoding, so tags stored
            // in the resource render as elements. A missing key yields "" and renders nothing.
            titre.AddContent(3, new MarkupString(P082_titre.Localized));
            // Whitespace-only markup nodes only reproduce template formatting between elements and
            // carry no content.
            titre.AddMarkupContent(4, "\r\n    ");
            titre.OpenElement(5, "span");
            titre.AddContent(6, new MarkupString(P082_protoc.Localized));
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
                // Unlike the body texts, alt values are plain strings, so the renderer encodes
                // them as attribute values and markup in them would show as text.
                zone.AddAttribute(15, "alt", accessibilite_texte_Securite.Localized);
                zone.AddAttribute(16, "class", "app-symboles-image");
                zone.CloseElement();
                zone.AddMarkupContent(17, "\r\n            ");
                zone.OpenElement(18, "img");
                zone.AddAttribute(19, "src", "img/icone-gant.svg");
                zone.AddAttribute(20, "alt", accessibilite_texte_Gants.Localized);
                zone.AddAttribute(21, "class", "app-symboles-image");
                zone.CloseElement();
                zone.CloseElement();
                zone.AddMarkupContent(22, "\r\n\r\n        ");
                zone.OpenElement(23, "h2");
                zone.AddAttribute(24, "class", "app-fs-2");
                zone.AddContent(25, new MarkupString(P082_sstitre_sign_sym.Localized));
                zone.CloseElement();
                zone.AddMarkupContent(26, "\r\n        ");
                zone.OpenElement(27, "p");
                zone.AddContent(28, new MarkupString(P082_contenu_sign_sym.Localized));
                zone.CloseElement();
                zone.AddMarkupContent(29, "\r\n\r\n        ");
                // The list gets only raw markup and a Lettre component, so any li elements come
                // from the resource strings themselves.
                zone.OpenElement(30, "ol");
                zone.AddContent(31, new MarkupString(P082_interv1.Localized));
                zone.AddMarkupContent(32, "\r\n            ");
                zone.OpenComponent<Lettre>(33);
                zone.AddComponentParameter(34, "Type", Lettre.LettreType.L);
                // This fragment runs whenever Lettre renders its ChildContent, so intervL is read
                // at that moment and not when the page builds its tree.
                zone.AddAttribute(35, "ChildContent", (RenderFragment)(lettre =>
                {
                    lettre.AddContent(36, new MarkupString(P082_intervL.Localized));
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(37, "\r\n            ");
                zone.AddContent(38, new MarkupString(P082_interv2.Localized));
                zone.CloseElement();
                zone.AddMarkupContent(39, "\r\n\r\n        ");
                // Precision sits after the list, as the last child of the white zone. Its Mot uses
                // the shared key "Commun-note" rather than a page-specific key.
                zone.OpenComponent<Precision>(40);
                zone.AddComponentParameter(41, "Type", Precision.TypePrecision.Mot);
                zone.AddComponentParameter(42, "Mot", P082_precision_mot.Localized);
                zone.AddComponentParameter(43, "Texte", P082_precision_texte.Localized);
                zone.CloseComponent();
            }));
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    public LocalizedString P082_titre { get; }
    public LocalizedString P082_protoc { get; }
    public LocalizedString P082_sstitre_sign_sym { get; }
    public LocalizedString P082_contenu_sign_sym { get; }
    public LocalizedString P082_precision_mot { get; }
    public LocalizedString P082_precision_texte { get; }
    public LocalizedString P082_interv1 { get; }
    public LocalizedString P082_intervL { get; }
    public LocalizedString P082_interv2 { get; }

    private LocalizedString accessibilite_texte_Securite { get; }
    private LocalizedString accessibilite_texte_Gants { get; }

    /// <summary>
    /// The constructor runs before injection sets _resourceManager. Each lambda captures this and
    /// does its lookup only when Localized is read, so reading any of these properties before
    /// injection would dereference a null manager.
    /// </summary>
    public P082_IntoxOpio()
    {
        P082_titre = new LocalizedString(() => _resourceManager["P082_IntoxOpio-titre"] ?? "");
        P082_protoc = new LocalizedString(() => _resourceManager["P082_IntoxOpio-protoc"] ?? "");
        // Unlike its siblings, this key has no ?? fallback. A null lookup interpolates as empty
        // and yields "<b></b>".
        P082_sstitre_sign_sym = new LocalizedString(() => $"<b>{_resourceManager["Commun-signes-symptomes"]}</b>");
        P082_contenu_sign_sym = new LocalizedString(() => _resourceManager["P082_IntoxOpio-sign-symp"] ?? "");
        P082_interv1 = new LocalizedString(() => _resourceManager["P082_IntoxOpio-interv1"] ?? "");
        P082_intervL = new LocalizedString(() => _resourceManager["P082_IntoxOpio-intervL"] ?? "");
        P082_interv2 = new LocalizedString(() => _resourceManager["P082_IntoxOpio-interv2"] ?? "");
        P082_precision_mot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
        P082_precision_texte = new LocalizedString(() => _resourceManager["P082_IntoxOpio-precision-texte"] ?? "");

        accessibilite_texte_Securite = new LocalizedString(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
        accessibilite_texte_Gants = new LocalizedString(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
    }

    [Inject]
    private IStringLocalizer<Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
    [Inject]
    private IJSRuntime JSRuntime { get; set; }
    [Inject]
    private DBContext _context { get; set; }
    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject]
    private NavigationManager _navigationManager { get; set; }
}
