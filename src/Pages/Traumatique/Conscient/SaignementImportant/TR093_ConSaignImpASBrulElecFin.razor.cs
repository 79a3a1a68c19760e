/*
 * Renders a page with a title, a bracketed note, an h2 subtitle, a white panel with a numbered
 * list, and a closing EnAttendantSecours block. Its layout and sequence numbers match the
 * thermal-burn page; only the keys and the TitrePage name differ. The four LocalizedString
 * properties hold lookup lambdas from the constructor and resolve when BuildRenderTree reads them,
 * after injection.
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
[Route("/TR093_ConSaignImpASBrulElecFin")]
public class TR093_ConSaignImpASBrulElecFin : ComponentBase
{
    #region "Localisations"

    /// <summary>
    /// Titre
    /// </summary>
    public LocalizedString TR093_titre { get; }

    /// <summary>
    /// Précision
    /// </summary>
    public LocalizedString TR093_precision { get; }

    /// <summary>
    /// Sous-titre
    /// </summary>
    public LocalizedString TR093_soustitre { get; }

    /// <summary>
    /// Fond Blanc – Contenu
    /// </summary>
    public LocalizedString TR093_fondBlancContenu { get; }

    #endregion "Localisations"

    public TR093_ConSaignImpASBrulElecFin()
    {
        // The lambda keeps the lookup out of the constructor, where `_resourceManager` is still
        // null, and runs it at render time. A null result falls back to an empty string.
        TR093_titre = new(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        TR093_precision = new(() => _resourceManager["TR093_ConSaignImpASBrulElecFin-precision"] ?? "");
        TR093_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");
        // This key is shared, so it is not named after this page, and its text may appear on other
        // pages too.
        TR093_fondBlancContenu = new(() => _resourceManager["Commun-BrulElecFin-fondblanc-contenu"] ?? "");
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
        builder.OpenComponent<TitrePage>(0);
        // The nomPage string is passed to TitrePage exactly as written.
        builder.AddComponentParameter(1, "nomPage", "TR093_ConSaignImpASBrulElecFin // b90");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            titre.AddContent(3, new MarkupString(TR093_titre.Localized))));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR093_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, new MarkupString(TR093_soustitre.Localized));
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", (RenderFragment)(fondBlanc =>
            {
                fondBlanc.OpenElement(17, "ol");
                // The list starts numbering at 11, so the first li item in the resource markup
                // shows as 11.
                fondBlanc.AddAttribute(18, "start", "11");
                fondBlanc.AddContent(19, new MarkupString(TR093_fondBlancContenu.Localized));
                fondBlanc.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");

            // The closing block is the last child of ZoneContenu, at sequence 21.
            contenu.OpenComponent<EnAttendantSecours>(21);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    #endregion "Rendu"
}
