/*
 * Renders a fixed first-aid protocol page labelled as protocol 5: a title, two safety icons, a
 * bolded signs-and-symptoms heading, a symptoms paragraph and an ordered list of eight
 * intervention texts plus a lettered step. All visible text comes from resource keys prefixed
 * P050_DiffResp or shared Commun keys. These keys are wrapped in LocalizedString delegates at
 * construction and resolved only when BuildRenderTree reads Localized, after injection has set the
 * resource manager. AjouterIcone writes each image and consumes four consecutive sequence numbers.
 * Resource strings are cast to MarkupString and inserted as raw HTML.
 */
using LocalizationResourceManager.Maui;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Protocole;

/// <summary>
/// The route segment matches the nomPage value given to TitrePage in BuildRenderTree.
/// </summary>
[Route("/P050_DiffResp")]

public class P050_DiffResp : ComponentBase
{
    [Inject]
    private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
    [Inject]
    private IJSRuntime JSRuntime { get; set; } = default!;

    [Inject, NotNull]
    DBContext? _context { get; set; }

    /// <summary>
    /// Every LocalizedString in this component resolves its text through this manager. It is null
    /// during construction and set by injection before rendering.
    /// </summary>
    [Inject, NotNull]
    ILocalizationResourceManager? _resourceManager { get; set; }


    [Inject, NotNull]
    NavigationManager? _navigationManager { get; set; }


    /// <summary>
    /// Each property stores a lookup delegate, so reading Localized queries the manager again and
    /// follows the active culture.
    /// </summary>
    public LocalizedString P050_titre { get; }
    public LocalizedString P050_protoc { get; }
    public LocalizedString P050_sstitre_sign_sym { get; }
    public LocalizedString P050_sign_sym { get; }
    public LocalizedString P050_interv1 { get; }
    public LocalizedString P050_intervL { get; }
    public LocalizedString P050_interv2 { get; }
    public LocalizedString P050_interv3 { get; }
    public LocalizedString P050_interv4 { get; }
    public LocalizedString P050_interv5 { get; }
    public LocalizedString P050_interv6 { get; }
    public LocalizedString P050_interv7 { get; }
    public LocalizedString P050_interv8 { get; }

    //images accessibilité 
    private LocalizedString accessibilite_texte_Securite { get; }
    private LocalizedString accessibilite_texte_Gants { get; }

    public P050_DiffResp()
    {
        // Capturing the component inside the lambda defers the read of _resourceManager until
        // render time. A null lookup result falls back to an empty string.
        P050_titre = new LocalizedString(() => _resourceManager["P050_DiffResp-titre"] ?? "");
        P050_protoc = new LocalizedString(() => _resourceManager["Commun-protoc-med"] ?? "");
        // Without a fallback, a null lookup is concatenated as empty and the heading becomes
        // "<b></b>". The bold tags reach the page as markup because the h2 content is cast to
        // MarkupString.
        P050_sstitre_sign_sym = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
        P050_sign_sym = new LocalizedString(() => _resourceManager["P050_DiffResp-sign-symp"] ?? "");
        P050_interv1 = new LocalizedString(() => _resourceManager["P050_DiffResp-interv1"] ?? "");
        P050_intervL = new LocalizedString(() => _resourceManager["P050_DiffResp-intervL"] ?? "");
        P050_interv2 = new LocalizedString(() => _resourceManager["P050_DiffResp-interv2"] ?? "");
        P050_interv3 = new LocalizedString(() => _resourceManager["P050_DiffResp-interv3"] ?? "");
        P050_interv4 = new LocalizedString(() => _resourceManager["P050_DiffResp-interv4"] ?? "");
        P050_interv5 = new LocalizedString(() => _resourceManager["P050_DiffResp-interv5"] ?? "");
        P050_interv6 = new LocalizedString(() => _resourceManager["P050_DiffResp-interv6"] ?? "");
        P050_interv7 = new LocalizedString(() => _resourceManager["P050_DiffResp-interv7"] ?? "");
        P050_interv8 = new LocalizedString(() => _resourceManager["P050_DiffResp-interv8"] ?? "");
        accessibilite_texte_Securite = new LocalizedString(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
        accessibilite_texte_Gants = new LocalizedString(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
    }

    /// <summary>
    /// Sequence numbers are hard-coded and increase through the method so the renderer can pair
    /// frames across renders. Inserted frames need numbers that preserve that ordering.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "P050_DiffResp");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            // The title is inserted as raw markup. The span that follows shows the shared protocol
            // label and the literal " 5".
            titre.AddContent(3, (MarkupString)P050_titre.Localized);
            titre.AddMarkupContent(4, "\r\n    ");
            titre.OpenElement(5, "span");
            titre.AddContent(6, (MarkupString)P050_protoc.Localized);
            titre.AddContent(7, " 5");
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
                // Each AjouterIcone call reserves four numbers: the call at 14 fills 14 to 17, the
                // markup at 18 follows, and the call at 19 fills 19 to 22 before 23.
                contenu.OpenElement(13, "p");
                AjouterIcone(contenu, 14, "img/icone-attention-securite.svg", accessibilite_texte_Securite.Localized);
                contenu.AddMarkupContent(18, "\r\n            ");
                AjouterIcone(contenu, 19, "img/icone-gant.svg", accessibilite_texte_Gants.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(23, "\r\n\r\n        ");

                contenu.OpenElement(24, "h2");
                contenu.AddAttribute(25, "class", "app-fs-2");
                contenu.AddContent(26, (MarkupString)P050_sstitre_sign_sym.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(27, "\r\n        ");

                contenu.OpenElement(28, "p");
                contenu.AddContent(29, (MarkupString)P050_sign_sym.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(30, "\r\n        ");

                // The ol has no li frames of its own, so any list-item structure must already be
                // in the resource strings. The first step, the Lettre block and the other steps
                // are appended directly into it.
                contenu.OpenElement(31, "ol");
                contenu.AddContent(32, (MarkupString)P050_interv1.Localized);
                contenu.AddMarkupContent(33, "\r\n            ");
                contenu.OpenComponent<Lettre>(34);
                // LettreType.L picks the Lettre variant that wraps the P050_intervL text, which is
                // itself rendered as raw markup.
                contenu.AddComponentParameter(35, "Type", Lettre.LettreType.L);
                contenu.AddAttribute(36, "ChildContent", (RenderFragment)(lettre =>
                    lettre.AddContent(37, (MarkupString)P050_intervL.Localized)));
                contenu.CloseComponent();

                // Seven steps, 2 through 8, are written in this array order. Adding a step means
                // adding its property, its constructor line and an entry here.
                var interventions = new[] { P050_interv2, P050_interv3, P050_interv4, P050_interv5, P050_interv6, P050_interv7, P050_interv8 };
                foreach (var intervention in interventions)
                {
                    // The loop body reuses sequence numbers 38 and 39 on every pass, as Blazor
                    // expects for repeated frames from one location. With a fixed count of seven,
                    // the frames match between renders.
                    contenu.AddMarkupContent(38, "\r\n            ");
                    contenu.AddContent(39, (MarkupString)intervention.Localized);
                }
                contenu.CloseElement();
            }));
            zone.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Writes one img with src, alt and the app-symboles-image class at sequence to sequence + 3. A
    /// caller passing 19 therefore occupies 19, 20, 21 and 22. The alt text is the localized
    /// accessibility string.
    /// </summary>
    private static void AjouterIcone(RenderTreeBuilder builder, int sequence, string source, string texteAlternatif)
    {
        builder.OpenElement(sequence, "img");
        builder.AddAttribute(sequence + 1, "src", source);
        builder.AddAttribute(sequence + 2, "alt", texteAlternatif);
        builder.AddAttribute(sequence + 3, "class", "app-symboles-image");
        builder.CloseElement();
    }
}
