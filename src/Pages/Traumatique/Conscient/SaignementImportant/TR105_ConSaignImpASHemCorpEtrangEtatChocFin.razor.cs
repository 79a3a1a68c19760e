/*
 * Renders one fixed guidance page from localized text. Blazor constructs the component, injects
 * its services, then calls BuildRenderTree, which emits a page title and a content zone. That zone
 * holds a bracketed note, an h2 heading, a yellow box, a numbered list on a white background, the
 * EnAttendantSecours block and a ChocSignes modal. The component keeps no mutable state and
 * handles no events.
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

[Route("/TR105_ConSaignImpASHemCorpEtrangEtatChocFin")]
public class TR105_ConSaignImpASHemCorpEtrangEtatChocFin : ComponentBase
{
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
    [Inject] private IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] DBContext _context { get; set; } = default!;
    /// <summary>
    /// Blazor sets this by injection after the constructor has run, so the constructor must not
    /// dereference it directly.
    /// </summary>
    [Inject] ILocalizationResourceManager _resourceManager { get; set; } = default!;
    [Inject] NavigationManager _navigationManager { get; set; } = default!;

    public LocalizedString TR105_titre { get; }
    public LocalizedString TR105_precision { get; }
    public LocalizedString TR105_soustitre { get; }
    public LocalizedString TR105_boiteJauneContenu { get; }
    public LocalizedString TR105_fondBlancContenu { get; }

    /// <summary>
    /// Each lambda captures this and reads _resourceManager only when Localized is requested, after
    /// injection. A null result for a key becomes empty text.
    /// </summary>
    public TR105_ConSaignImpASHemCorpEtrangEtatChocFin()
    {
        // The title, subtitle, yellow-box and list keys are shared with sibling pages; only the
        // precision key is specific to this page.
        TR105_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        TR105_precision = new LocalizedString(() => _resourceManager["TR105_ConSaignImpASHemCorpEtrangEtatChocFin-precision"] ?? "");
        TR105_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR105_boiteJauneContenu = new LocalizedString(() => _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "");
        TR105_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_ConHemEtatChocFin-fondblanc-contenu"] ?? "");
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The integer sequence numbers are constants that Blazor's diffing uses to match frames
        // across renders. Keep them unique and in source order when adding or moving elements.
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR105_ConSaignImpASHemCorpEtrangEtatChocFin // b97");
        // Casting to MarkupString inserts the resource text as raw HTML, so tags in the resource
        // are rendered, not escaped.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, (MarkupString)TR105_titre.Localized)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR105_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");
            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, (MarkupString)TR105_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");
            contenu.OpenComponent<BoiteJaune>(15);
            contenu.AddComponentParameter(16, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
            contenu.AddAttribute(17, "ChildContent", (RenderFragment)(boite => boite.AddContent(18, (MarkupString)TR105_boiteJauneContenu.Localized)));
            contenu.CloseComponent();
            contenu.AddMarkupContent(19, "\r\n\r\n    ");
            contenu.OpenComponent<ZoneFondBlanc>(20);
            contenu.AddAttribute(21, "ChildContent", (RenderFragment)(fond =>
            {
                fond.OpenElement(22, "ol");
                // The shared list content is numbered from 13, so its first item shows as 13 and
                // the second as 14.
                fond.AddAttribute(23, "start", "13");
                fond.AddContent(24, (MarkupString)TR105_fondBlancContenu.Localized);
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
