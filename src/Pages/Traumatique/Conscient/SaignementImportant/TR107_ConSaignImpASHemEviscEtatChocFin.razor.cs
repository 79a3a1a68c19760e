/*
 * Produces a static page whose texts are all looked up from resources by key. Blazor constructs
 * it, injects the services, then runs BuildRenderTree. That method writes a title component and a
 * content zone with, in order, a precision note, an h2 subtitle, a yellow box, a numbered list on
 * a white background, EnAttendantSecours and a ChocSignes modal. No state changes after
 * construction.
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

[Route("/TR107_ConSaignImpASHemEviscEtatChocFin")]
public class TR107_ConSaignImpASHemEviscEtatChocFin : ComponentBase
{
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
    [Inject] private IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] DBContext _context { get; set; } = default!;
    /// <summary>
    /// Injection assigns this after the constructor, so code in the constructor can reach it only
    /// inside deferred lambdas.
    /// </summary>
    [Inject] ILocalizationResourceManager _resourceManager { get; set; } = default!;
    [Inject] NavigationManager _navigationManager { get; set; } = default!;

    public LocalizedString TR107_titre { get; }
    public LocalizedString TR107_precision { get; }
    public LocalizedString TR107_soustitre { get; }
    public LocalizedString TR107_boiteJauneContenu { get; }
    public LocalizedString TR107_fondBlancContenu { get; }

    /// <summary>
    /// The lookups inside these lambdas run only when Localized is read at render time. A key the
    /// manager cannot resolve yields null, shown as empty text.
    /// </summary>
    public TR107_ConSaignImpASHemEviscEtatChocFin()
    {
        TR107_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        // Only this precision key is particular to this page; the title, subtitle, box and list
        // keys are shared.
        TR107_precision = new LocalizedString(() => _resourceManager["TR107_ConSaignImpASHemEviscEtatChocFin-precision"] ?? "");
        TR107_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR107_boiteJauneContenu = new LocalizedString(() => _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "");
        TR107_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_ConHemEtatChocFin-fondblanc-contenu"] ?? "");
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Blazor compares frames between renders by these sequence numbers, so they should remain
        // constant literals that rise in source order.
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR107_ConSaignImpASHemEviscEtatChocFin // b100");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, (MarkupString)TR107_titre.Localized)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR107_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");
            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, (MarkupString)TR107_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");
            contenu.OpenComponent<BoiteJaune>(15);
            contenu.AddComponentParameter(16, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
            // MarkupString makes the yellow-box resource render as HTML rather than escaped text.
            contenu.AddAttribute(17, "ChildContent", (RenderFragment)(boite => boite.AddContent(18, (MarkupString)TR107_boiteJauneContenu.Localized)));
            contenu.CloseComponent();
            contenu.AddMarkupContent(19, "\r\n\r\n    ");
            contenu.OpenComponent<ZoneFondBlanc>(20);
            contenu.AddAttribute(21, "ChildContent", (RenderFragment)(fond =>
            {
                fond.OpenElement(22, "ol");
                // Unlike its sibling pages, this list starts at 17: the same shared list content
                // is shown here as items 17, 18 and so on.
                fond.AddAttribute(23, "start", "17");
                fond.AddContent(24, (MarkupString)TR107_fondBlancContenu.Localized);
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
