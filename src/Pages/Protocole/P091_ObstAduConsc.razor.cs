/*
 * Renders a routed protocol page in Blazor's manual render-tree form. A TitrePage header holds the
 * title and protocol label. It is followed by a ZoneContenu and a ZoneFondBlanc with three icons,
 * a bold heading, a text paragraph and an ordered list. The list is filled by one resource string.
 * Texts are LocalizedString lambdas over the injected resource manager, evaluated when rendering
 * reads Localized, so they follow the current culture.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Layout;
using Secourisme.Data;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Protocole;

/// <summary>
/// The route path and the nomPage value given to TitrePage both equal the class name.
/// </summary>
[Route("/P091_ObstAduConsc")]
public class P091_ObstAduConsc : ComponentBase
{
    /// <summary>
    /// Constant sequence numbers let the diff match frames across renders. Keep them unique and
    /// increasing in source order when adding nodes.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "P091_ObstAduConsc");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            // MarkupString emits the resource text as unencoded HTML. A missing key falls back to
            // "" and produces no output.
            titre.AddContent(3, new MarkupString(P091_titre.Localized));
            titre.AddMarkupContent(4, "\r\n    ");
            titre.OpenElement(5, "span");
            titre.AddContent(6, new MarkupString(P091_protoc.Localized));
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
                // Alt texts are passed as plain strings and encoded as attribute values; any
                // markup in them would appear literally.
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
                // The third icon, after the safety and glove icons, differs from the two-icon
                // layout; its alt comes from accessibilite_texte_Masque.
                zone.OpenElement(23, "img");
                zone.AddAttribute(24, "src", "img/icone-masque.svg");
                zone.AddAttribute(25, "alt", accessibilite_texte_Masque.Localized);
                zone.AddAttribute(26, "class", "app-symboles-image");
                zone.CloseElement();
                zone.CloseElement();
                zone.AddMarkupContent(27, "\r\n\r\n        ");
                zone.OpenElement(28, "h2");
                zone.AddAttribute(29, "class", "app-fs-2");
                zone.AddContent(30, new MarkupString(P091_sstitre_sign_sym.Localized));
                zone.CloseElement();
                zone.AddMarkupContent(31, "\r\n\r\n        ");
                zone.OpenElement(32, "p");
                zone.AddContent(33, new MarkupString(P091_sign_sym.Localized));
                zone.CloseElement();
                zone.AddMarkupContent(34, "\r\n\r\n        ");
                // The entire list content is one raw markup string, so all li elements must be
                // present in that resource value.
                zone.OpenElement(35, "ol");
                zone.AddContent(36, new MarkupString(P091_interv.Localized));
                zone.CloseElement();
            }));
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    public LocalizedString P091_titre { get; }
    public LocalizedString P091_protoc { get; }
    public LocalizedString P091_sstitre_sign_sym { get; }
    public LocalizedString P091_sign_sym { get; }
    public LocalizedString P091_interv { get; }


    private LocalizedString accessibilite_texte_Securite { get; }
    private LocalizedString accessibilite_texte_Gants { get; }
    private LocalizedString accessibilite_texte_Masque { get; }

    /// <summary>
    /// Runs before injection, so the lambdas only store lookups. The injected _resourceManager is
    /// read later when rendering evaluates Localized, and reading earlier would hit a null manager.
    /// </summary>
    public P091_ObstAduConsc()
    {
        P091_titre = new LocalizedString(() => _resourceManager["P091_ObstAduConsc-titre"] ?? "");
        P091_protoc = new LocalizedString(() => _resourceManager["P091_ObstAduConsc-protoc"] ?? "");
        // Has no ?? fallback. A null lookup becomes empty inside the interpolation, leaving an
        // empty b element.
        P091_sstitre_sign_sym = new LocalizedString(() => $"<b>{_resourceManager["Commun-signes-symptomes"]}</b>");
        P091_sign_sym = new LocalizedString(() => _resourceManager["P091_ObstAduConsc-sign-symp"] ?? "");
        // The list's whole content comes from this single key.
        P091_interv = new LocalizedString(() => _resourceManager["P091_ObstAduConsc-fondblanc-contenu"] ?? "");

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
    /// Set by the component framework after the constructor and before the first render, which the
    /// deferred lambdas rely on.
    /// </summary>
    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject]
    private NavigationManager _navigationManager { get; set; }

}
