/*
 * Renders a localized first-aid page: a title, a bracketed precision, an intervention heading, a
 * numbered list on a white background, a note-style precision, then the EnAttendantSecours block.
 * The constructor only builds LocalizedString lookups that run later. BuildRenderTree reads each
 * lookup's Localized value during rendering, so the text follows the resource manager's current
 * language. The page holds no state and takes no parameters.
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

[Route("/TR095_ConSaignImpASEngHypoFin")]
public class TR095_ConSaignImpASEngHypoFin : ComponentBase {
    [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
    [Inject] private IJSRuntime JSRuntime { get; set; }
    [Inject] private DBContext _context { get; set; }
    /// <summary>
    /// The resource manager is injected after construction, so the constructor's lambdas must read
    /// it lazily instead of reading it when the object is created.
    /// </summary>
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] private NavigationManager _navigationManager { get; set; }

    public LocalizedString TR095_titre { get; }
    public LocalizedString TR095_precision1 { get; }
    public LocalizedString TR095_soustitre { get; }
    public LocalizedString TR095_fondBlancContenu { get; }
    public LocalizedString TR095_precisionMot { get; }
    public LocalizedString TR095_precision2Texte { get; }

    public TR095_ConSaignImpASEngHypoFin() {
        // When a key resolves to null, the lookup yields an empty string, so the page shows blank
        // text instead of throwing. The title and subtitle keys are the same shared Commun- keys
        // that the sibling pages use.
        TR095_titre = new LocalizedString(() => _resourceManager[@"Commun-trau-con-diffAbc"] ?? "");
        TR095_precision1 = new LocalizedString(() => _resourceManager[@"TR095_ConSaignImpASEngHypoFin-precision1"] ?? "");
        TR095_soustitre = new LocalizedString(() => _resourceManager[@"Commun-intervention"] ?? "");
        TR095_fondBlancContenu = new LocalizedString(() => _resourceManager[@"Commun-EngHypoFin-fondblanc-contenu"] ?? "");
        TR095_precisionMot = new LocalizedString(() => _resourceManager[@"Commun-note"] ?? "");
        TR095_precision2Texte = new LocalizedString(() => _resourceManager[@"Commun-EngHypoFin-precision2-texte"] ?? "");
    }

    /// <summary>
    /// Sequence numbers are hard-coded, in source order, across the root builder and its nested
    /// fragments. Blazor uses them to match frames between renders, so adding a component means
    /// renumbering everything after it.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder) {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR095_ConSaignImpASEngHypoFin // b93.1");
        // Casting to MarkupString inserts the resource text as HTML instead of escaped text.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, (MarkupString)TR095_titre.Localized)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone => {
            zone.OpenComponent<Precision>(7);
            // The Crochet precision is given only Texte. The second Precision further down uses
            // the Mot type and also passes a Mot value.
            zone.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            zone.AddComponentParameter(9, "Texte", TR095_precision1.Localized);
            zone.CloseComponent();
            zone.AddMarkupContent(10, "\r\n\r\n    ");

            zone.OpenElement(11, "h2");
            zone.AddAttribute(12, "class", "app-fs-4");
            zone.AddContent(13, (MarkupString)TR095_soustitre.Localized);
            zone.CloseElement();
            zone.AddMarkupContent(14, "\r\n\r\n    ");

            zone.OpenComponent<ZoneFondBlanc>(15);
            zone.AddAttribute(16, "ChildContent", (RenderFragment)(fond => {
                fond.OpenElement(17, "ol");
                // Numbering starts at 10 here, while the burn page in this folder starts at 11.
                // The first list item in the resource markup shows as 10 and the fourth as 13.
                fond.AddAttribute(18, "start", "10");
                fond.AddContent(19, (MarkupString)TR095_fondBlancContenu.Localized);
                fond.CloseElement();
            }));
            zone.CloseComponent();
            zone.AddMarkupContent(20, "\r\n\r\n    ");

            zone.OpenComponent<Precision>(21);
            // The Mot type takes the Commun-note text as its word and a separate text. This second
            // precision is rendered after the list, so the note appears below the steps.
            zone.AddComponentParameter(22, "Type", Precision.TypePrecision.Mot);
            zone.AddComponentParameter(23, "Mot", TR095_precisionMot.Localized);
            zone.AddComponentParameter(24, "Texte", TR095_precision2Texte.Localized);
            zone.CloseComponent();
            zone.AddMarkupContent(25, "\r\n\r\n\r\n    ");

            // EnAttendantSecours is opened without parameters and always ends the content zone.
            zone.OpenComponent<EnAttendantSecours>(26);
            zone.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
