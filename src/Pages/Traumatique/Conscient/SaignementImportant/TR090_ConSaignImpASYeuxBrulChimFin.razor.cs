/*
 * Builds a page that shows a title, a bracketed note, an h2 subtitle, a white panel holding a
 * numbered list, a second note introduced by a localized word, and a closing EnAttendantSecours
 * block. The six text properties hold lookup lambdas created in the constructor. Each lambda is
 * run only when BuildRenderTree reads `.Localized`, after Blazor has injected `_resourceManager`.
 * The title and subtitle keys start with "Commun", so editing those resource entries changes every
 * page that reads them.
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
[Route("/TR090_ConSaignImpASYeuxBrulChimFin")]
public class TR090_ConSaignImpASYeuxBrulChimFin : ComponentBase
{
    #region "Localisations"

    /// <summary>
    /// Titre
    /// </summary>
    public LocalizedString TR090_titre { get; }

    /// <summary>
    /// Sous-titre
    /// </summary>
    public LocalizedString TR090_soustitre { get; }

    /// <summary>
    /// Précision
    /// </summary>
    public LocalizedString TR090_precision1 { get; }

    /// <summary>
    /// Fond Blanc – Contenu
    /// </summary>
    public LocalizedString TR090_fondBlancContenu { get; }

    /// <summary>
    /// Note – le mot
    /// </summary>
    public LocalizedString TR090_precisionMot { get; }

    /// <summary>
    /// Précision
    /// </summary>
    public LocalizedString TR090_precision2 { get; }

    #endregion "Localisations"

    public TR090_ConSaignImpASYeuxBrulChimFin()
    {
        // The key lookup sits inside a lambda, so it runs only when `Localized` is read during
        // rendering. By then Blazor has injected `_resourceManager`. Reading it here in the
        // constructor would find the property still null, because injection happens after
        // construction. The `?? ""` passes an empty string instead of null when the indexer
        // returns null.
        TR090_titre = new(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        // This is the only key that belongs to this page alone; the other five are shared "Commun"
        // keys.
        TR090_precision1 = new(() => _resourceManager["TR090_ConSaignImpASYeuxBrulChimFin-precision1"] ?? "");
        TR090_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");
        TR090_fondBlancContenu = new(() => _resourceManager["Commun_ASYeuxBrulChimFin-fondblanc-contenu"] ?? "");
        TR090_precisionMot = new(() => _resourceManager["Commun-note"] ?? "");
        TR090_precision2 = new(() => _resourceManager["Commun_ASYeuxBrulChimFin-precision2"] ?? "");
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
        // Blazor compares renders by sequence number, so each number must stay fixed at its place
        // in the source. Numbering continues inside nested fragments, for example 3 inside the
        // title and 17–19 inside the white panel. Reusing a number or changing one conditionally
        // would confuse the diff.
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR090_ConSaignImpASYeuxBrulChimFin // b86");
        // The title is passed as a ChildContent fragment, not as a parameter, so TitrePage decides
        // where it goes.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            titre.AddContent(3, new MarkupString(TR090_titre.Localized))));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        // Everything after the title goes inside this ZoneContenu fragment, in the order written
        // below.
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            // The first note uses the Crochet style with text only; the second note further down
            // uses Mot and also supplies a word.
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR090_precision1.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            // MarkupString inserts the resource text as raw HTML without encoding, so the resource
            // may hold tags that the browser interprets.
            contenu.AddContent(13, new MarkupString(TR090_soustitre.Localized));
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", (RenderFragment)(fondBlanc =>
            {
                fondBlanc.OpenElement(17, "ol");
                // With start="10", the browser numbers the first li item in the resource markup as
                // 10. A resource string with no li items shows no numbers.
                fondBlanc.AddAttribute(18, "start", "10");
                fondBlanc.AddContent(19, new MarkupString(TR090_fondBlancContenu.Localized));
                fondBlanc.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");

            contenu.OpenComponent<Precision>(21);
            // The Mot style receives a localized word ("Commun-note") as well as the text, unlike
            // the Crochet note above.
            contenu.AddComponentParameter(22, "Type", Precision.TypePrecision.Mot);
            contenu.AddComponentParameter(23, "Mot", TR090_precisionMot.Localized);
            contenu.AddComponentParameter(24, "Texte", TR090_precision2.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(25, "\r\n\r\n    ");

            // The closing block takes no parameters and is rendered last inside ZoneContenu.
            contenu.OpenComponent<EnAttendantSecours>(26);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    #endregion "Rendu"
}
