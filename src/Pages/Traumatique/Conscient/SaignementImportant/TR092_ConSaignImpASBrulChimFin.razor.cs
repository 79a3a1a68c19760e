/*
 * Renders a page with a title, a bracketed note, a yellow box with its own h2 title, an h2
 * subtitle, a white panel with a numbered list, a footnote marked with a literal "*", and a
 * closing EnAttendantSecours block. Seven LocalizedString properties are set in the constructor as
 * lambdas and read while the render tree is built. Four of their keys begin with
 * "Commun_BrulChimFin", so other pages can share those texts.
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
[Route("/TR092_ConSaignImpASBrulChimFin")]
public class TR092_ConSaignImpASBrulChimFin : ComponentBase
{
    #region "Localisations"

    /// <summary>
    /// Titre
    /// </summary>
    public LocalizedString TR092_titre { get; }

    /// <summary>
    /// Précision
    /// </summary>
    public LocalizedString TR092_precision1 { get; }

    /// <summary>
    /// Boite jaune
    /// </summary>
    public LocalizedString TR092_boiteJauneTitre { get; }

    /// <summary>
    /// Boite jaune
    /// </summary>
    public LocalizedString TR092_boiteJaune1Contenu { get; }

    /// <summary>
    /// Sous-titre
    /// </summary>
    public LocalizedString TR092_soustitre { get; }

    /// <summary>
    /// Fond Blanc – Contenu
    /// </summary>
    public LocalizedString TR092_fondBlancContenu { get; }

    /// <summary>
    /// Précision
    /// </summary>
    public LocalizedString TR092_precision2 { get; }

    #endregion "Localisations"

    public TR092_ConSaignImpASBrulChimFin()
    {
        // Each lookup runs only when `Localized` is read in BuildRenderTree, after
        // `_resourceManager` has been injected. A null result is replaced by an empty string.
        TR092_titre = new(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        // This is the only page-specific key here; unlike the sibling pages, it has no "1" suffix.
        TR092_precision1 = new(() => _resourceManager["TR092_ConSaignImpASBrulChimFin-precision"] ?? "");
        TR092_boiteJauneTitre = new(() => _resourceManager["Commun_BrulChimFin-boitejaune-titre"] ?? "");
        TR092_boiteJaune1Contenu = new(() => _resourceManager["Commun_BrulChimFin-boitejaune-contenu"] ?? "");
        TR092_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");
        TR092_fondBlancContenu = new(() => _resourceManager["Commun_BrulChimFin-fondblanc-contenu"] ?? "");
        TR092_precision2 = new(() => _resourceManager["Commun_BrulChimFin-precision2"] ?? "");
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
        builder.AddComponentParameter(1, "nomPage", "TR092_ConSaignImpASBrulChimFin // b89");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            titre.AddContent(3, new MarkupString(TR092_titre.Localized))));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR092_precision1.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            // Only this page uses BoiteJaune: the H2 type and Titre set the box's heading, and the
            // ChildContent fragment supplies the body.
            contenu.OpenComponent<BoiteJaune>(11);
            contenu.AddComponentParameter(12, "Type", BoiteJaune.TypeBoiteJaune.H2);
            contenu.AddComponentParameter(13, "Titre", TR092_boiteJauneTitre.Localized);
            // Sequence 15 inside this fragment follows on from 14 in the enclosing builder, so
            // numbering stays increasing across nesting levels.
            contenu.AddAttribute(14, "ChildContent", (RenderFragment)(boite =>
                boite.AddContent(15, new MarkupString(TR092_boiteJaune1Contenu.Localized))));
            contenu.CloseComponent();
            contenu.AddMarkupContent(16, "\r\n\r\n    ");

            contenu.OpenElement(17, "h2");
            contenu.AddAttribute(18, "class", "app-fs-4");
            contenu.AddContent(19, new MarkupString(TR092_soustitre.Localized));
            contenu.CloseElement();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(21);
            contenu.AddAttribute(22, "ChildContent", (RenderFragment)(fondBlanc =>
            {
                fondBlanc.OpenElement(23, "ol");
                // The panel list starts at 11, so the first li item in the resource HTML shows as
                // 11.
                fondBlanc.AddAttribute(24, "start", "11");
                fondBlanc.AddContent(25, new MarkupString(TR092_fondBlancContenu.Localized));
                fondBlanc.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(26, "\r\n\r\n    ");

            contenu.OpenComponent<Precision>(27);
            contenu.AddComponentParameter(28, "Type", Precision.TypePrecision.Mot);
            // The Mot parameter is a fixed "*" that is not localized, unlike the eye-burn page,
            // which looks up its word.
            contenu.AddComponentParameter(29, "Mot", "*");
            contenu.AddComponentParameter(30, "Texte", TR092_precision2.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(31, "\r\n\r\n    ");

            // The closing block comes last, at sequence 32, after the footnote.
            contenu.OpenComponent<EnAttendantSecours>(32);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    #endregion "Rendu"
}
