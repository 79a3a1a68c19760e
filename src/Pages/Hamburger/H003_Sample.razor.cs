/*
 * A Blazor page at /H003_Sample that renders a localized title, then a body made of introductory
 * text and six collapsible lettered sections. The constructor wraps each resource key in a
 * LocalizedString whose lambda reads the injected resource manager only when Localized is
 * evaluated. BuildRenderTree emits a TitrePage header and a ZoneContenu. The ZoneContenu's child
 * content is RenderContenu, which calls RenderAccordeon once per section with its own block of
 * sequence numbers.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using SQLite;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;
namespace Secourisme.Components.Pages.Hamburger;

[Route("/H003_Sample")]
public class H003_Sample : ComponentBase
{
    #region Localisation
    public LocalizedString H003_titre { get; }
    public LocalizedString H003_contenu { get; }
    public LocalizedString H003_stitre { get; }
    public LocalizedString H003_scontenu { get; }
    public LocalizedString H003_atitre { get; }
    public LocalizedString H003_acontenu { get; }
    public LocalizedString H003_mtitre { get; }
    public LocalizedString H003_mcontenu { get; }
    public LocalizedString H003_ptitre { get; }
    public LocalizedString H003_pcontenu { get; }
    public LocalizedString H003_ltitre { get; }
    public LocalizedString H003_lcontenu { get; }
    public LocalizedString H003_etitre { get; }
    public LocalizedString H003_econtenu { get; }
    public H003_Sample()
    {
        // The lambdas capture this rather than the manager, because _resourceManager is still null
        // during construction and is filled by injection before rendering reads it. A null lookup
        // falls back to an empty string.
        H003_titre = new(() => _resourceManager[$"H003_Sample-titre"] ?? "");
        H003_contenu = new(() => _resourceManager[$"H003_Sample-contenu"] ?? "");
        H003_stitre = new(() => _resourceManager[$"H003_Sample-stitre"] ?? "");
        H003_scontenu = new(() => _resourceManager[$"H003_Sample-scontenu"] ?? "");
        H003_atitre = new(() => _resourceManager[$"H003_Sample-atitre"] ?? "");
        H003_acontenu = new(() => _resourceManager[$"H003_Sample-acontenu"] ?? "");
        H003_mtitre = new(() => _resourceManager[$"H003_Sample-mtitre"] ?? "");
        H003_mcontenu = new(() => _resourceManager[$"H003_Sample-mcontenu"] ?? "");
        H003_ptitre = new(() => _resourceManager[$"H003_Sample-ptitre"] ?? "");
        H003_pcontenu = new(() => _resourceManager[$"H003_Sample-pcontenu"] ?? "");
        H003_ltitre = new(() => _resourceManager[$"H003_Sample-ltitre"] ?? "");
        H003_lcontenu = new(() => _resourceManager[$"H003_Sample-lcontenu"] ?? "");
        H003_etitre = new(() => _resourceManager[$"H003_Sample-etitre"] ?? "");
        H003_econtenu = new(() => _resourceManager[$"H003_Sample-econtenu"] ?? "");
    }
    #endregion



    #region Injection
    [Inject]
    private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = null!;
#pragma warning disable BL0005
    [Inject]
    private IJSRuntime JSRuntime { get; set; } = null!;
#pragma warning restore BL0005

    [Inject]
    private DBContext _context { get; set; } = null!;

    /// <summary>
    /// Every LocalizedString created in the constructor reads its text through this manager at
    /// render time.
    /// </summary>
    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; } = null!;

    [Inject]
    private NavigationManager _navigationManager { get; set; } = null!;
    #endregion

    #region Rendu
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "H003_Sample");
        // Casting to MarkupString makes Blazor insert any HTML in the resource text as markup
        // instead of escaping it.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, (MarkupString)H003_titre.Localized)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)RenderContenu);
        builder.CloseComponent();
    }

    private void RenderContenu(RenderTreeBuilder builder)
    {
        builder.AddContent(7, (MarkupString)H003_contenu.Localized);
        builder.AddMarkupContent(8, "\r\n\r\n    ");
        // Each RenderAccordeon call uses seven sequence numbers (start to start+6), and each
        // separator uses one more, so starts advance by eight. For example, 9 to 15 are used here,
        // 16 by the separator, and the next section starts at 17. Adding a section means
        // renumbering everything after it so every call site keeps fixed, distinct numbers for
        // diffing.
        RenderAccordeon(builder, 9, H003_stitre, H003_scontenu, "s");
        builder.AddMarkupContent(16, "\r\n    ");
        RenderAccordeon(builder, 17, H003_atitre, H003_acontenu, "a");
        builder.AddMarkupContent(24, "\r\n    ");
        RenderAccordeon(builder, 25, H003_mtitre, H003_mcontenu, "m");
        builder.AddMarkupContent(32, "\r\n    ");
        RenderAccordeon(builder, 33, H003_ptitre, H003_pcontenu, "p");
        builder.AddMarkupContent(40, "\r\n    ");
        RenderAccordeon(builder, 41, H003_ltitre, H003_lcontenu, "l");
        builder.AddMarkupContent(48, "\r\n    ");
        RenderAccordeon(builder, 49, H003_etitre, H003_econtenu, "e");
    }

    /// <summary>
    /// Builds one Lettrine-type Accordeon. The letter is shown and also forms the Id, so "s" gives
    /// "accs", and letters must differ across sections to keep Ids distinct. The title is passed as
    /// a plain string, while the body is cast to MarkupString.
    /// </summary>
    private static void RenderAccordeon(RenderTreeBuilder builder, int sequence, LocalizedString titre, LocalizedString contenu, string lettre)
    {
        builder.OpenComponent<Accordeon>(sequence);
        builder.AddComponentParameter(sequence + 1, "Type", Accordeon.TypeAccordeon.Lettrine);
        builder.AddComponentParameter(sequence + 2, "Titre", titre.Localized);
        builder.AddComponentParameter(sequence + 3, "Lettre", lettre);
        builder.AddComponentParameter(sequence + 4, "Id", "acc" + lettre);
        // The child fragment captures sequence, so its content gets sequence+6 inside the nested
        // builder.
        builder.AddAttribute(sequence + 5, "ChildContent", (RenderFragment)(corps => corps.AddContent(sequence + 6, (MarkupString)contenu.Localized)));
        builder.CloseComponent();
    }
    #endregion
}
