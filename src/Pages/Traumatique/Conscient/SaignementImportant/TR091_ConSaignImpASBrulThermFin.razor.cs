/*
 * Renders a page built like the eye chemical-burn page: a title, a bracketed note, an h2 subtitle
 * and a white panel with a numbered list. It adds no second note and no yellow box.
 * EnAttendantSecours closes the content. The four LocalizedString properties are set in the
 * constructor as deferred lookups, which BuildRenderTree reads once injection has supplied
 * `_resourceManager`.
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

namespace Secourisme.Components.Pages.Traumatique.Conscient.SaignementImportant;

/// <summary>
/// Traumatique – Conscient – Saignement Important – Page de fin d'appel
/// </summary>
[Route("/TR091_ConSaignImpASBrulThermFin")]
public class TR091_ConSaignImpASBrulThermFin : ComponentBase
{
    #region "Localisations"

    /// <summary>
    /// Titre
    /// </summary>
    public LocalizedString TR091_titre { get; }

    /// <summary>
    /// Précision
    /// </summary>
    public LocalizedString TR091_precision { get; }

    /// <summary>
    /// Sous-titre
    /// </summary>
    public LocalizedString TR091_soustitre { get; }

    /// <summary>
    /// Fond Blanc – Contenu
    /// </summary>
    public LocalizedString TR091_fondBlancContenu { get; }

    #endregion "Localisations"

    public TR091_ConSaignImpASBrulThermFin()
    {
        // The lambda delays the resource lookup until rendering, when the injected manager is set.
        // A null result becomes an empty string.
        TR091_titre = new(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        TR091_precision = new(() => _resourceManager["TR091_ConSaignImpASBrulThermFin-precision1"] ?? "");
        TR091_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");
        // This key uses the "Comm-" prefix, not "Commun-"; the name must match the resource entry
        // exactly, or the lookup finds nothing.
        TR091_fondBlancContenu = new(() => _resourceManager["Comm-BrulThermFin-fondblanc-contenu"] ?? "");
    }

    #region "Paramètres"

    /// <summary>
    /// La source de valeurs pour les pages de ressources.
    /// </summary>
    [Inject]
    private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

    /// <summary>
    /// Runtime d'utilisation de Javascript.
    /// </summary>
    [Inject]
    private IJSRuntime JSRuntime { get; set; }

    /// <summary>
    /// Accès à la classe DBContext.
    /// </summary>
    [Inject]
    private DBContext _context { get; set; }

    /// <summary>
    /// Gestionnaire de ressources.
    /// </summary>
    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; }

    /// <summary>
    /// Navigation pour se déplacer d'une page à l'autre.
    /// </summary>
    [Inject]
    private NavigationManager _navigationManager { get; set; }

    #endregion "Paramètres"

    #region "Rendu"

    /// <summary>
    /// Construction de la page.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers run 0 to 21 across the outer builder and nested fragments. Each must be
        // unique and stay at its position for Blazor's diff.
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR091_ConSaignImpASBrulThermFin // b88");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            titre.AddContent(3, new MarkupString(TR091_titre.Localized))));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR091_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, new MarkupString(TR091_soustitre.Localized));
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", (RenderFragment)(fondBlanc =>
            {
                fondBlanc.OpenElement(17, "ol");
                // The list numbering starts at 11, so the first li item in the resource markup
                // shows as 11.
                fondBlanc.AddAttribute(18, "start", "11");
                fondBlanc.AddContent(19, new MarkupString(TR091_fondBlancContenu.Localized));
                fondBlanc.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");

            // With no second note, this block takes sequence 21 where the other pages have higher
            // numbers; changing the layout means renumbering while keeping the numbers in source
            // order.
            contenu.OpenComponent<EnAttendantSecours>(21);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    #endregion "Rendu"
}
