/*
 * Builds a routed Blazor page from localized resource text. It shows a title, a bracketed note, an
 * intervention heading, a numbered list and a labelled note, then ends with EnAttendantSecours.
 * Unlike the other pages here, it has no collapsible section. Each LocalizedString defers its
 * lookup until Localized is read in BuildRenderTree, once injection has set _resourceManager.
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

namespace Secourisme.Components.Pages.Traumatique.Conscient.SaignementImportant;

[Route("/TR089_ConSaignImpASYeuxCorpEtrangFin")]
public class TR089_ConSaignImpASYeuxCorpEtrangFin : ComponentBase
{

    public LocalizedString TR089_titre { get; }
    public LocalizedString TR089_soustitre { get; }
    public LocalizedString TR089_precision1 { get; }
    public LocalizedString TR089_fondBlancContenu { get; }
    public LocalizedString TR089_precisionMot { get; }
    public LocalizedString TR089_precision2 { get; }

    #region Déclarations 
    [Inject] IStringLocalizer<Secourisme.Resources.Languages.Recherche>? _rechercheLocalizer { get; set; }
    [Inject] IJSRuntime? JSRuntime { get; set; }
    [Inject] DBContext? _context { get; set; }
    /// <summary>
    /// The only injected service the shown rendering reads; it is filled after the constructor
    /// runs, so lookups stay inside lambdas.
    /// </summary>
    [Inject] LocalizationResourceManager.Maui.ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] NavigationManager _navigationManager { get; set; }
    #endregion
    public TR089_ConSaignImpASYeuxCorpEtrangFin()
    {
        #region Texte guestion Accordeon

        // Each lambda runs again on every read of Localized, and ?? turns a missing key into an
        // empty string.
        TR089_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        TR089_precision1 = new LocalizedString(() => _resourceManager["TR089_ConSaignImpASYeuxCorpEtrangFin-precision1"] ?? "");
        TR089_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        // Keys must match the resource exactly; this one and precision2 use an underscore after
        // Commun, unlike the keys on the other pages.
        TR089_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_ConYeuxCorpEtrangFin-fondblanc-contenu"] ?? "");
        TR089_precisionMot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
        TR089_precision2 = new LocalizedString(() => _resourceManager["Commun_ASYeuxCorpEtrangFin-precision2"] ?? "");

        #endregion
    }

    /// <summary>
    /// Sequence numbers run 0 to 26 here. Dropping the collapsible section shifted them compared
    /// with TR066, which is harmless because each component numbers its own tree.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR089_ConSaignImpASYeuxCorpEtrangFin // b85");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            // MarkupString renders the resource as HTML instead of escaped text.
            titre.AddContent(3, (MarkupString)TR089_titre.Localized);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR089_precision1.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, (MarkupString)TR089_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", (RenderFragment)(fondBlanc =>
            {
                fondBlanc.OpenElement(17, "ol");
                // With start=10, the first list item taken from the resource shows as 10.
                fondBlanc.AddAttribute(18, "start", "10");
                fondBlanc.AddContent(19, (MarkupString)TR089_fondBlancContenu.Localized);
                fondBlanc.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");

            contenu.OpenComponent<Precision>(21);
            // The Mot style receives a separate label word, from Commun-note, alongside the body
            // text.
            contenu.AddComponentParameter(22, "Type", Precision.TypePrecision.Mot);
            contenu.AddComponentParameter(23, "Mot", TR089_precisionMot.Localized);
            contenu.AddComponentParameter(24, "Texte", TR089_precision2.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(25, "\r\n\r\n    ");

            // Closing block, rendered without parameters.
            contenu.OpenComponent<EnAttendantSecours>(26);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }


}
