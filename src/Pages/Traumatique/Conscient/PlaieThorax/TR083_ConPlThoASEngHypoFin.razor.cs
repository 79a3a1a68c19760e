/*
 * Renders one fixed instruction page at the route below from localized strings. It shows a
 * TitrePage heading, then inside ZoneContenu a Crochet-type Precision, an h2 subtitle, a
 * ZoneFondBlanc ordered list starting at 7, a Mot-type Precision, and EnAttendantSecours. Unlike a
 * literal asterisk, both the marker word and the text of the second Precision come from resources.
 * The constructor sets up deferred lookups that read the injected resource manager during
 * rendering.
 */
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using TitrePage = Secourisme.Components.Layout.TitrePage;

namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax;

[Route("/TR083_ConPlThoASEngHypoFin")]
public class TR083_ConPlThoASEngHypoFin : ComponentBase
{
    public LocalizedString TR083_titre { get; }
    public LocalizedString TR083_precision1 { get; }
    public LocalizedString TR083_soustitre { get; }
    public LocalizedString TR083_fondBlancContenu { get; }
    public LocalizedString TR083_precisionMot { get; }
    public LocalizedString TR083_precision2Texte { get; }
    
    public TR083_ConPlThoASEngHypoFin()
    {
        // Each lookup is wrapped in a lambda so it runs after _resourceManager has been injected.
        // A null result becomes an empty string rather than an exception.
        TR083_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        TR083_precision1 = new LocalizedString(() => _resourceManager["TR083_ConPlThoASEngHypoFin-precision1"] ?? "");
        TR083_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR083_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun-EngHypoFin-fondblanc-contenu"] ?? "");
        // The marker word for the Mot-type Precision below is itself a resource, so the marker
        // changes with the language.
        TR083_precisionMot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
        TR083_precision2Texte = new LocalizedString(() => _resourceManager["Commun-EngHypoFin-precision2-texte"] ?? "");
    }

    /// <summary>
    /// Sequence numbers continue from parent to nested fragment and must stay constant literals so
    /// renders can be diffed frame by frame.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR083_ConPlThoASEngHypoFin // b93.1");
        // The MarkupString cast means HTML inside the translation is rendered, not escaped, here
        // and in the later casts.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, (MarkupString)TR083_titre.Localized)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR083_precision1.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, (MarkupString)TR083_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", (RenderFragment)(fondBlanc =>
            {
                fondBlanc.OpenElement(17, "ol");
                // This list starts at 7, not 8, so the first li in the resource markup is shown as
                // 7, the next as 8, and so on.
                fondBlanc.AddAttribute(18, "start", "7");
                fondBlanc.AddContent(19, (MarkupString)TR083_fondBlancContenu.Localized);
                fondBlanc.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");

            contenu.OpenComponent<Precision>(21);
            contenu.AddComponentParameter(22, "Type", Precision.TypePrecision.Mot);
            // Both the Mot and Texte parameters receive the current localized value at render
            // time, not at construction.
            contenu.AddComponentParameter(23, "Mot", TR083_precisionMot.Localized);
            contenu.AddComponentParameter(24, "Texte", TR083_precision2Texte.Localized);
            contenu.CloseComponent();
            // The whitespace text node only separates siblings and adds no visible content.
            contenu.AddMarkupContent(25, "\r\n\r\n\r\n    ");

            // Closes the content area with a parameterless EnAttendantSecours block.
            contenu.OpenComponent<EnAttendantSecours>(26);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    #region {} - dependency injection - {}
    
    [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
    [Inject] IJSRuntime JSRuntime { get; set; }
    [Inject] private DBContext _context { get; set; }
    [Inject] ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] NavigationManager _navigationManager { get; set; }
    #endregion
}
