/*
 * Renders a fixed first-aid protocol page: a title with the protocol label and the number 4, two
 * safety icons, a signs-and-symptoms heading and paragraph, and an ordered list of intervention
 * steps. The constructor only wraps resource keys in LocalizedString delegates. The lookups
 * themselves run when BuildRenderTree reads Localized, and by then the injected resource manager
 * is set. BuildRenderTree nests TitrePage, then ZoneContenu holding ZoneFondBlanc, and hands image
 * markup to AjouterIcone. Resource text is cast to MarkupString, so HTML inside it is rendered as
 * markup rather than escaped.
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
/// The route segment is the same identifier passed to TitrePage as nomPage below.
/// </summary>
[Route("/P040_Conv")]

public class P040_Conv : ComponentBase
{
    [Inject]
    private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;

    [Inject]
    private IJSRuntime JSRuntime { get; set; } = default!;

    [Inject, NotNull]
    DBContext? _context { get; set; }

    /// <summary>
    /// Every LocalizedString below looks its text up through this manager. It is still null while
    /// the constructor runs and is filled by injection before the first render.
    /// </summary>
    [Inject, NotNull]
    ILocalizationResourceManager? _resourceManager { get; set; }


    [Inject, NotNull]
    NavigationManager? _navigationManager { get; set; }



    /// <summary>
    /// Each property holds a delegate rather than a fixed string, so every read of Localized
    /// repeats the lookup in the current culture.
    /// </summary>
    public LocalizedString P040_titre { get; }
    public LocalizedString P040_protoc { get; }
    public LocalizedString P040_sstitre_sign_sym { get; }
    public LocalizedString P040_sign_sym { get; }
    public LocalizedString P040_interv1 { get; }
    public LocalizedString P040_intervL { get; }
    public LocalizedString P040_interv2 { get; }
    public LocalizedString P040_interv3 { get; }
    public LocalizedString P040_interv4 { get; }
    public LocalizedString P040_interv5 { get; }
    public LocalizedString P040_interv6 { get; }
    public LocalizedString P040_interv7 { get; }

    //images accessibilité 
    private LocalizedString accessibilite_texte_Securite { get; }
    private LocalizedString accessibilite_texte_Gants { get; }
    public P040_Conv()
    {

        // The lambda captures the component, not the manager's current value, so building it while
        // _resourceManager is still null is harmless. A lookup that returns null becomes an empty
        // string.
        P040_titre = new LocalizedString(() => _resourceManager["P040_Conv-titre"] ?? "");
        P040_protoc = new LocalizedString(() => _resourceManager["Commun-protoc-med"] ?? "");
        // A null lookup concatenates as empty here, giving just "<b></b>". The bold tags are
        // rendered raw through MarkupString in the h2 below.
        P040_sstitre_sign_sym = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
        P040_sign_sym = new LocalizedString(() => _resourceManager["P040_Conv-sign-symp"] ?? "");
        P040_interv1 = new LocalizedString(() => _resourceManager["P040_Conv-interv1"] ?? "");
        P040_intervL = new LocalizedString(() => _resourceManager["P040_Conv-intervL"] ?? "");
        P040_interv2 = new LocalizedString(() => _resourceManager["P040_Conv-interv2"] ?? "");
        P040_interv3 = new LocalizedString(() => _resourceManager["P040_Conv-interv3"] ?? "");
        P040_interv4 = new LocalizedString(() => _resourceManager["P040_Conv-interv4"] ?? "");
        P040_interv5 = new LocalizedString(() => _resourceManager["P040_Conv-interv5"] ?? "");
        P040_interv6 = new LocalizedString(() => _resourceManager["P040_Conv-interv6"] ?? "");
        P040_interv7 = new LocalizedString(() => _resourceManager["P040_Conv-interv7"] ?? "");
        accessibilite_texte_Securite = new LocalizedString(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
        accessibilite_texte_Gants = new LocalizedString(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
    }

    /// <summary>
    /// Sequence numbers are fixed literals that rise through the method so the diff can match
    /// frames between renders. New frames need numbers that keep that order.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "P040_Conv");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            // The cast keeps any tags in the translated title as HTML. The span then appends the
            // protocol label and a literal " 4".
            titre.AddContent(3, (MarkupString)P040_titre.Localized);
            titre.AddMarkupContent(4, "\r\n    ");
            titre.OpenElement(5, "span");
            titre.AddContent(6, (MarkupString)P040_protoc.Localized);
            titre.AddContent(7, " 4");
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
                // The first AjouterIcone call uses 14 through 17 for the img and its three
                // attributes, so the next free number is 18. The second call uses 19 to 22,
                // leaving 23.
                contenu.OpenElement(13, "p");
                AjouterIcone(contenu, 14, "img/icone-attention-securite.svg", accessibilite_texte_Securite.Localized);
                contenu.AddMarkupContent(18, "\r\n            ");
                AjouterIcone(contenu, 19, "img/icone-gant.svg", accessibilite_texte_Gants.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(23, "\r\n\r\n        ");

                contenu.OpenElement(24, "h2");
                contenu.AddAttribute(25, "class", "app-fs-2");
                contenu.AddContent(26, (MarkupString)P040_sstitre_sign_sym.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(27, "\r\n        ");

                contenu.OpenElement(28, "p");
                contenu.AddContent(29, (MarkupString)P040_sign_sym.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(30, "\r\n        ");

                // The ol gets the first step as raw markup, then a Lettre block, then the
                // remaining steps. The ol emits no li of its own, so any list-item markup must
                // come from the resource text.
                contenu.OpenElement(31, "ol");
                contenu.AddContent(32, (MarkupString)P040_interv1.Localized);
                contenu.AddMarkupContent(33, "\r\n            ");
                contenu.OpenComponent<Lettre>(34);
                // Type L selects the Lettre variant that wraps the P040_intervL step. Its content
                // is also passed as raw markup.
                contenu.AddComponentParameter(35, "Type", Lettre.LettreType.L);
                contenu.AddAttribute(36, "ChildContent", (RenderFragment)(lettre =>
                    lettre.AddContent(37, (MarkupString)P040_intervL.Localized)));
                contenu.CloseComponent();

                // Steps 2 to 7 are emitted in array order, six items in all.
                var interventions = new[] { P040_interv2, P040_interv3, P040_interv4, P040_interv5, P040_interv6, P040_interv7 };
                foreach (var intervention in interventions)
                {
                    // Every pass reuses sequence numbers 38 and 39, which is how Blazor numbers
                    // frames produced by one loop body. The item count is fixed, so the frames
                    // line up across renders.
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
    /// Emits an img with src, alt and a shared class, using sequence through sequence + 3. Callers
    /// must leave those four numbers free; for example, 14 takes 14, 15, 16 and 17.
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
