/*
 * Renders a localized first-aid page with the same layout as TR095. It shows a title, a bracketed
 * precision, an intervention heading, a numbered list on a white background starting at 10, a
 * note-style precision, and the EnAttendantSecours block. It differs from TR095 only in its
 * resource keys for the first precision, the list and the note text, and in its nomPage value. All
 * text is fetched through deferred LocalizedString lookups that BuildRenderTree reads at render
 * time. The page has no parameters or state.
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

[Route("/TR096_ConSaignImpASEngSansHypoFin")]
public class TR096_ConSaignImpASEngSansHypoFin : ComponentBase {
    [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
    [Inject] private IJSRuntime JSRuntime { get; set; }
    [Inject] private DBContext _context { get; set; }
    /// <summary>
    /// Blazor injects this after the constructor returns. The constructor can therefore only
    /// capture it inside lambdas, which run when Localized is read during rendering.
    /// </summary>
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] private NavigationManager _navigationManager { get; set; }

    public LocalizedString TR096_titre { get; }
    public LocalizedString TR096_precision1 { get; }
    public LocalizedString TR096_soustitre { get; }
    public LocalizedString TR096_fondBlancContenu { get; }
    public LocalizedString TR096_precisionMot { get; }
    public LocalizedString TR096_precision2Texte { get; }

    public TR096_ConSaignImpASEngSansHypoFin() {
        // A null result from the indexer becomes an empty string, so a missing resource entry
        // leaves the spot blank. The Commun-trau-con-diffAbc, Commun-intervention and Commun-note
        // keys are shared with the sibling pages shown here.
        TR096_titre = new LocalizedString(() => _resourceManager[@"Commun-trau-con-diffAbc"] ?? "");
        TR096_precision1 = new LocalizedString(() => _resourceManager[@"TR096_ConSaignImpASEngSansHypoFin-precision1"] ?? "");
        TR096_soustitre = new LocalizedString(() => _resourceManager[@"Commun-intervention"] ?? "");
        TR096_fondBlancContenu = new LocalizedString(() => _resourceManager[@"Commun-EngSansHypoFin-fondblanc-contenu"] ?? "");
        TR096_precisionMot = new LocalizedString(() => _resourceManager[@"Commun-note"] ?? "");
        TR096_precision2Texte = new LocalizedString(() => _resourceManager[@"Commun-EngSansHypoFin-precision2-texte"] ?? "");
    }

    /// <summary>
    /// Each frame's sequence number is a fixed literal, unique within the method, including the
    /// nested fragments. Diffing relies on these staying stable between renders, so changes to the
    /// layout need manual renumbering.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder) {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR096_ConSaignImpASEngSansHypoFin // b93");
        // MarkupString makes the localized text render as HTML markup rather than as plain escaped
        // text.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, (MarkupString)TR096_titre.Localized)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone => {
            zone.OpenComponent<Precision>(7);
            zone.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            zone.AddComponentParameter(9, "Texte", TR096_precision1.Localized);
            zone.CloseComponent();
            zone.AddMarkupContent(10, "\r\n\r\n    ");

            zone.OpenElement(11, "h2");
            zone.AddAttribute(12, "class", "app-fs-4");
            zone.AddContent(13, (MarkupString)TR096_soustitre.Localized);
            zone.CloseElement();
            zone.AddMarkupContent(14, "\r\n\r\n    ");

            zone.OpenComponent<ZoneFondBlanc>(15);
            zone.AddAttribute(16, "ChildContent", (RenderFragment)(fond => {
                fond.OpenElement(17, "ol");
                // The list numbers its first item 10, so the list markup in the resource should be
                // written to follow from step 9. Its second item displays as 11.
                fond.AddAttribute(18, "start", "10");
                fond.AddContent(19, (MarkupString)TR096_fondBlancContenu.Localized);
                fond.CloseElement();
            }));
            zone.CloseComponent();
            zone.AddMarkupContent(20, "\r\n\r\n    ");

            zone.OpenComponent<Precision>(21);
            // The Mot type is given two values: the shared Commun-note word and this page's own
            // explanatory text. It is placed after the list of steps.
            zone.AddComponentParameter(22, "Type", Precision.TypePrecision.Mot);
            zone.AddComponentParameter(23, "Mot", TR096_precisionMot.Localized);
            zone.AddComponentParameter(24, "Texte", TR096_precision2Texte.Localized);
            zone.CloseComponent();
            zone.AddMarkupContent(25, "\r\n\r\n\r\n    ");

            // EnAttendantSecours takes no parameters and is the final element of the content zone.
            zone.OpenComponent<EnAttendantSecours>(26);
            zone.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
