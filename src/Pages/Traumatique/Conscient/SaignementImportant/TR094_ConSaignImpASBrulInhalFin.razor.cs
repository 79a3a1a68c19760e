/*
 * Renders a fixed page of localized first-aid text: a title, a bracketed precision, a yellow box,
 * an intervention heading, a numbered list on a white background, then the EnAttendantSecours
 * block. The constructor only sets up deferred LocalizedString lookups. BuildRenderTree reads each
 * lookup's Localized value while rendering, so the text comes from the resource manager at render
 * time in the current language. The page has no parameters and keeps no state, so every render for
 * a given language yields the same tree.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Traumatique.Conscient.SaignementImportant;

[Route("/TR094_ConSaignImpASBrulInhalFin")]
public class TR094_ConSaignImpASBrulInhalFin : ComponentBase {
    [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
    [Inject] private IJSRuntime JSRuntime { get; set; }
    [Inject] private DBContext _context { get; set; }
    /// <summary>
    /// Blazor sets this after the constructor has run. That is why the constructor stores lambdas
    /// that read it later instead of reading it directly.
    /// </summary>
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] private NavigationManager _navigationManager { get; set; }

    public LocalizedString TR094_titre { get; }
    public LocalizedString TR094_precision { get; }
    public LocalizedString TR094_boiteJauneTitre { get; }
    public LocalizedString TR094_boiteJaune1Contenu { get; }
    public LocalizedString TR094_soustitre { get; }
    public LocalizedString TR094_fondBlancContenu { get; }

    public TR094_ConSaignImpASBrulInhalFin() {
        // Each lookup falls back to an empty string when the indexer gives null, so a missing key
        // renders as blank text instead of failing. The keys Commun-trau-con-diffAbc and
        // Commun-intervention are also read by the other pages in this folder, so editing their
        // text changes those pages too.
        TR094_titre = new LocalizedString(() => _resourceManager[@"Commun-trau-con-diffAbc"] ?? "");
        TR094_precision = new LocalizedString(() => _resourceManager[@"TR094_ConSaignImpASBrulInhalFin-precision"] ?? "");
        TR094_boiteJauneTitre = new LocalizedString(() => _resourceManager[@"Commun-BrulInhalFin-boitejaune-titre"] ?? "");
        TR094_boiteJaune1Contenu = new LocalizedString(() => _resourceManager[@"Commun-BrulInhalFin-boitejaune-contenu"] ?? "");
        TR094_soustitre = new LocalizedString(() => _resourceManager[@"Commun-intervention"] ?? "");
        TR094_fondBlancContenu = new LocalizedString(() => _resourceManager[@"Commun-BrulInhalFin-fondblanc-contenu"] ?? "");
    }

    /// <summary>
    /// Sequence numbers are literal constants in source order, continuing through the nested
    /// fragments. Blazor's diffing matches frames by these numbers, so inserting an element means
    /// renumbering by hand rather than computing numbers at run time.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder) {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR094_ConSaignImpASBrulInhalFin // b91");
        // The MarkupString cast renders the resource text as raw HTML, so a translation can carry
        // its own tags. Without the cast, those tags would appear escaped as visible text.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, (MarkupString)TR094_titre.Localized)));
        builder.CloseComponent();
        // These whitespace-only markup frames reproduce the spacing that the equivalent Razor
        // markup would emit between components.
        builder.AddMarkupContent(4, "\r\n\r\n    ");
        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone => {
            zone.OpenComponent<Precision>(7);
            zone.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            zone.AddComponentParameter(9, "Texte", TR094_precision.Localized);
            zone.CloseComponent();
            zone.AddMarkupContent(10, "\r\n\r\n        ");

            zone.OpenComponent<BoiteJaune>(11);
            zone.AddComponentParameter(12, "Type", BoiteJaune.TypeBoiteJaune.H2);
            zone.AddComponentParameter(13, "Titre", TR094_boiteJauneTitre.Localized);
            // The yellow box gets its heading through the Titre parameter and its body as child
            // markup, so the body text can also contain HTML.
            zone.AddAttribute(14, "ChildContent", (RenderFragment)(boite => boite.AddContent(15, (MarkupString)TR094_boiteJaune1Contenu.Localized)));
            zone.CloseComponent();
            zone.AddMarkupContent(16, "\r\n\r\n        ");

            zone.OpenElement(17, "h2");
            zone.AddAttribute(18, "class", "app-fs-4");
            zone.AddContent(19, (MarkupString)TR094_soustitre.Localized);
            zone.CloseElement();
            zone.AddMarkupContent(20, "\r\n\r\n        ");

            zone.OpenComponent<ZoneFondBlanc>(21);
            zone.AddAttribute(22, "ChildContent", (RenderFragment)(fond => {
                fond.OpenElement(23, "ol");
                // The list items come from the markup inside the resource string. With start set
                // to 11, the first item displays as 11, so the third displays as 13.
                fond.AddAttribute(24, "start", "11");
                fond.AddContent(25, (MarkupString)TR094_fondBlancContenu.Localized);
                fond.CloseElement();
            }));
            zone.CloseComponent();
            zone.AddMarkupContent(26, "\r\n\r\n\r\n        ");

            // EnAttendantSecours is given no parameters and is the last child of the content zone.
            zone.OpenComponent<EnAttendantSecours>(27);
            zone.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
