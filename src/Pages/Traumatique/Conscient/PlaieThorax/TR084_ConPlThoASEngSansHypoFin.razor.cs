/*
 * Renders a fixed page of localized text: a TitrePage heading, a Crochet note, a subheading, a
 * white zone holding a list numbered from 7, a Mot note and an EnAttendantSecours block. The
 * constructor wraps each resource key in a LocalizedString, and BuildRenderTree reads each one
 * through Localized as it builds the tree. The page keeps no state and handles no events, so
 * repeated renders build the same structure.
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

namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax;

[Route("/TR084_ConPlThoASEngSansHypoFin")]
public class TR084_ConPlThoASEngSansHypoFin : ComponentBase
{
    [Inject]
    private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

    [Inject]
    IJSRuntime JSRuntime { get; set; }

    [Inject]
    private DBContext _context { get; set; }

    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; }

    [Inject]
    private NavigationManager _navigationManager { get; set; }

    public LocalizedString TR084_titre { get; }
    public LocalizedString TR084_precision1 { get; }
    public LocalizedString TR084_soustitre { get; }
    public LocalizedString TR084_fondBlancContenu { get; }
    public LocalizedString TR084_precisionMot { get; }
    public LocalizedString TR084_precision2Texte { get; }


    /// <summary>
    /// Each lambda captures this and reads _resourceManager only when Localized is read during
    /// rendering. Injected properties are still null while the constructor runs, so a direct lookup
    /// here would throw. The ?? turns a null lookup into an empty string.
    /// </summary>
    public TR084_ConPlThoASEngSansHypoFin()
    {
        // Commun-trau-con-diffAbc and Commun-intervention are read by all three pages in this
        // folder, and TR086 also reads Commun-note, so editing those resources changes every page
        // that uses them.
        this.TR084_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        this.TR084_precision1 = new LocalizedString(() => _resourceManager["TR084_ConPlThoASEngSansHypoFin-precision1"] ?? "");
        this.TR084_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        this.TR084_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun-EngSansHypoFin-fondblanc-contenu"] ?? "");
        this.TR084_precisionMot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
        this.TR084_precision2Texte = new LocalizedString(() => _resourceManager["Commun-EngSansHypoFin-precision2-texte"] ?? "");
    }

    /// <summary>
    /// Sequence numbers are fixed literals that keep increasing into the nested fragments, which
    /// lets the renderer match frames by position between renders. When inserting output, renumber
    /// what follows rather than computing the numbers at run time.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR084_ConPlThoASEngSansHypoFin // b93");
        // The cast to MarkupString inserts the resource text as raw HTML instead of escaped text,
        // so tags kept in the resource become elements.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            titre.AddContent(3, (MarkupString)TR084_titre.Localized)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR084_precision1.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, (MarkupString)TR084_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(17, "ol");
                // The start attribute numbers the first list item 7, so a resource holding three
                // items shows 7, 8 and 9. The value is hard-coded and ignores how many items come
                // before it.
                zone.AddAttribute(18, "start", "7");
                zone.AddContent(19, (MarkupString)TR084_fondBlancContenu.Localized);
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");

            contenu.OpenComponent<Precision>(21);
            contenu.AddComponentParameter(22, "Type", Precision.TypePrecision.Mot);
            contenu.AddComponentParameter(23, "Mot", TR084_precisionMot.Localized);
            contenu.AddComponentParameter(24, "Texte", TR084_precision2Texte.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(25, "\r\n\r\n\r\n    ");

            contenu.OpenComponent<EnAttendantSecours>(26);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
