/*
 * Builds a static localized page. After construction and service injection, BuildRenderTree writes
 * a title and then a content zone. That zone contains a bracketed precision note, an intervention
 * heading, a yellow box without title, a numbered list on a white background, the
 * EnAttendantSecours component and a modal of type ChocSignes. All text is fetched by resource key
 * when the page renders, and nothing is changed by the user.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Microsoft.Extensions.Localization;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using Secourisme.Components.Layout;
using Secourisme.Components.Composants;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Traumatique.Conscient.SaignementImportant;

[Route("/TR106_ConSaignImpASHemPlaiThorEtatChocFin")]
public class TR106_ConSaignImpASHemPlaiThorEtatChocFin : ComponentBase
{
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
    [Inject] private IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] DBContext _context { get; set; } = default!;
    /// <summary>
    /// Filled by injection only after construction, which is why the texts below wrap their lookups
    /// in lambdas.
    /// </summary>
    [Inject] ILocalizationResourceManager _resourceManager { get; set; } = default!;
    [Inject] NavigationManager _navigationManager { get; set; } = default!;

    public LocalizedString TR106_titre { get; }
    public LocalizedString TR106_precision { get; }
    public LocalizedString TR106_soustitre { get; }
    public LocalizedString TR106_boiteJauneContenu { get; }
    public LocalizedString TR106_fondBlancContenu { get; }

    /// <summary>
    /// The lambdas defer each key lookup until Localized is read during rendering. If the manager
    /// returns null, the page shows empty text instead.
    /// </summary>
    public TR106_ConSaignImpASHemPlaiThorEtatChocFin()
    {
        TR106_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        // This precision key is the only one unique to this page; the other four keys are shared
        // with sibling pages.
        TR106_precision = new LocalizedString(() => _resourceManager["TR106_ConSaignImpASHemPlaiThorEtatChocFin-precision"] ?? "");
        TR106_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR106_boiteJauneContenu = new LocalizedString(() => _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "");
        TR106_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_ConHemEtatChocFin-fondblanc-contenu"] ?? "");
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers passed to the builder must stay fixed literals in increasing source
        // order, because Blazor's diff pairs old and new frames by them.
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR106_ConSaignImpASHemPlaiThorEtatChocFin // b98");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, (MarkupString)TR106_titre.Localized)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR106_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");
            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            // The cast makes Blazor emit the subtitle as markup, so HTML inside the resource
            // string is kept as tags.
            contenu.AddContent(13, (MarkupString)TR106_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");
            contenu.OpenComponent<BoiteJaune>(15);
            contenu.AddComponentParameter(16, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
            contenu.AddAttribute(17, "ChildContent", (RenderFragment)(boite => boite.AddContent(18, (MarkupString)TR106_boiteJauneContenu.Localized)));
            contenu.CloseComponent();
            contenu.AddMarkupContent(19, "\r\n\r\n    ");
            contenu.OpenComponent<ZoneFondBlanc>(20);
            contenu.AddAttribute(21, "ChildContent", (RenderFragment)(fond =>
            {
                fond.OpenElement(22, "ol");
                // Numbering starts at 13, so the first item of the shared list content renders as
                // 13, the next as 14.
                fond.AddAttribute(23, "start", "13");
                fond.AddContent(24, (MarkupString)TR106_fondBlancContenu.Localized);
                fond.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(25, "\r\n\r\n    ");
            contenu.OpenComponent<EnAttendantSecours>(26);
            contenu.CloseComponent();
            contenu.AddMarkupContent(27, "\r\n\r\n    ");
            contenu.OpenComponent<Modale>(28);
            contenu.AddComponentParameter(29, "Type", Modale.TypeModale.ChocSignes);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
