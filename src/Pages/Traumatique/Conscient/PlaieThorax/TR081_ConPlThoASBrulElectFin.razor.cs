/*
 * Renders one fixed instruction page at the route below from four localized resource strings. It
 * shows a TitrePage heading, then inside ZoneContenu a Crochet-type Precision, an h2 subtitle, a
 * ZoneFondBlanc with an ordered list starting at 8, and EnAttendantSecours. The text is resolved
 * at render time through LocalizedString wrappers created in the constructor.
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

[Route("/TR081_ConPlThoASBrulElectFin")]
public class TR081_ConPlThoASBrulElectFin : ComponentBase
{
    public LocalizedString TR081_titre { get; }
    public LocalizedString TR081_precision { get; }
    public LocalizedString TR081_soustitre { get; }
    public LocalizedString TR081_fondBlancContenu { get; }
    
    public TR081_ConPlThoASBrulElectFin()
    {
        // The lookup is deferred inside the lambda because _resourceManager is only injected after
        // construction. A null result falls back to an empty string.
        TR081_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        TR081_precision = new LocalizedString(() => _resourceManager["TR081_ConPlThoASBrulElectFin-precision"] ?? "");
        TR081_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR081_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun-BrulElecFin-fondblanc-contenu"] ?? "");
    }

    /// <summary>
    /// Each child fragment continues the numbering of its parent instead of restarting, so every
    /// sequence number in the method stays unique. They must stay constant literals for diffing to
    /// work.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        // A fixed literal, not localized.
        builder.AddComponentParameter(1, "nomPage", "TR081_ConPlThoASBrulElectFin // b90");
        // The MarkupString cast lets HTML in the translated title render as markup rather than
        // escaped text.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, (MarkupString)TR081_titre.Localized)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR081_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, (MarkupString)TR081_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", (RenderFragment)(fondBlanc =>
            {
                fondBlanc.OpenElement(17, "ol");
                // The first li supplied by the resource markup is numbered 8. The markup itself
                // must contain the list items, since only the ol wrapper is built here.
                fondBlanc.AddAttribute(18, "start", "8");
                fondBlanc.AddContent(19, (MarkupString)TR081_fondBlancContenu.Localized);
                fondBlanc.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");

            // Closes the content area with a parameterless EnAttendantSecours block.
            contenu.OpenComponent<EnAttendantSecours>(21);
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
