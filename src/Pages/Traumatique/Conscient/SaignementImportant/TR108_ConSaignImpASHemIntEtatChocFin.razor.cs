/*
 * Displays a fixed page built entirely from resource strings. Blazor first constructs the
 * component and injects services; BuildRenderTree then writes a title and a content zone. The zone
 * holds a precision note, an intervention heading, a yellow box, a numbered list on a white
 * background, EnAttendantSecours and a modal of type ChocSignes. The component stores nothing
 * beyond these deferred texts and reacts to no input.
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

[Route("/TR108_ConSaignImpASHemIntEtatChocFin")]
public class TR108_ConSaignImpASHemIntEtatChocFin : ComponentBase
{
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
    [Inject] private IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] DBContext _context { get; set; } = default!;
    /// <summary>
    /// Set by dependency injection after the constructor, so only lazily evaluated code can use it.
    /// </summary>
    [Inject] ILocalizationResourceManager _resourceManager { get; set; } = default!;
    [Inject] NavigationManager _navigationManager { get; set; } = default!;

    public LocalizedString TR108_titre { get; }
    public LocalizedString TR108_precision { get; }
    public LocalizedString TR108_soustitre { get; }
    public LocalizedString TR108_boiteJauneContenu { get; }
    public LocalizedString TR108_fondBlancContenu { get; }

    /// <summary>
    /// Every text wraps its key lookup in a lambda run when Localized is read during rendering,
    /// after injection. A null result is replaced by empty text.
    /// </summary>
    public TR108_ConSaignImpASHemIntEtatChocFin()
    {
        TR108_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        // The precision key is the only one tied to this page; the other keys also serve sibling
        // pages.
        TR108_precision = new LocalizedString(() => _resourceManager["TR108_ConSaignImpASHemIntEtatChocFin-precision"] ?? "");
        TR108_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR108_boiteJauneContenu = new LocalizedString(() => _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "");
        TR108_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_ConHemEtatChocFin-fondblanc-contenu"] ?? "");
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Keep these sequence numbers as constant literals increasing in source order, since
        // Blazor's render-tree diff matches frames by them.
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR108_ConSaignImpASHemIntEtatChocFin // b96");
        // The title resource is inserted as raw HTML through MarkupString, so markup inside it is
        // rendered.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, (MarkupString)TR108_titre.Localized)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR108_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");
            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, (MarkupString)TR108_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");
            contenu.OpenComponent<BoiteJaune>(15);
            contenu.AddComponentParameter(16, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
            contenu.AddAttribute(17, "ChildContent", (RenderFragment)(boite => boite.AddContent(18, (MarkupString)TR108_boiteJauneContenu.Localized)));
            contenu.CloseComponent();
            contenu.AddMarkupContent(19, "\r\n\r\n    ");
            contenu.OpenComponent<ZoneFondBlanc>(20);
            contenu.AddAttribute(21, "ChildContent", (RenderFragment)(fond =>
            {
                fond.OpenElement(22, "ol");
                // Numbering starts at 14, so the shared list content shows its first item as 14,
                // then 15.
                fond.AddAttribute(23, "start", "14");
                fond.AddContent(24, (MarkupString)TR108_fondBlancContenu.Localized);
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
