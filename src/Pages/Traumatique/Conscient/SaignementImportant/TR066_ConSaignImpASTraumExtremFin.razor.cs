/*
 * Builds a routed Blazor page from localized resource text: a title, a bracketed note, a
 * collapsible section, an intervention heading, a numbered list, and a labelled note, ending with
 * EnAttendantSecours. It uses the same layout as the TR065 page, but it has no yellow box or
 * navigation buttons, and its last note uses the Mot style with a separate label word. Each
 * LocalizedString lambda looks up _resourceManager when Localized is read during rendering, after
 * injection has filled it. The page keeps no state, and each render rereads the texts in the
 * current language.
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

[Route("/TR066_ConSaignImpASTraumExtremFin")]
public class TR066_ConSaignImpASTraumExtremFin : ComponentBase
{


    #region Déclarations 
    [Inject] IStringLocalizer<Secourisme.Resources.Languages.Recherche>? _rechercheLocalizer { get; set; }
    [Inject] IJSRuntime? JSRuntime { get; set; }
    [Inject] DBContext? _context { get; set; }
    /// <summary>
    /// Provides all page text. It is injected after construction, so it may only be used inside the
    /// deferred lambdas and in BuildRenderTree.
    /// </summary>
    [Inject] LocalizationResourceManager.Maui.ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] NavigationManager _navigationManager { get; set; }
    #endregion

    /// <summary>
    /// Reading Localized on any of these reruns its lookup, so the value follows the active
    /// language.
    /// </summary>
    public LocalizedString TR066_titre { get; }
    public LocalizedString TR066_precision1 { get; }
    public LocalizedString TR066_accordeonTitre { get; }
    public LocalizedString TR066_accordeonContenu { get; }
    public LocalizedString TR066_soustitre { get; }
    public LocalizedString TR066_fondBlancContenu { get; }
    public LocalizedString TR066_precision2Mot { get; }
    public LocalizedString TR066_precision2Texte { get; }

    public TR066_ConSaignImpASTraumExtremFin()
    {
        // Commun- keys are shared with the other pages here, and ?? turns a missing key into an
        // empty string.
        TR066_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        TR066_precision1 = new LocalizedString(() => _resourceManager["TR066_ConSaignImpASTraumExtremFin-precision1"] ?? "");
        // Without ??, a null lookup is concatenated as empty and yields an empty bold element.
        TR066_accordeonTitre = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
        TR066_accordeonContenu = new LocalizedString(() => _resourceManager["Commun-TraumExtremFin-accordeon-contenu"] ?? "");
        TR066_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR066_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun-TraumExtremFin-fondBlanc-contenu"] ?? "");
        TR066_precision2Mot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
        TR066_precision2Texte = new LocalizedString(() => _resourceManager["Commun-TraumExtremFin-precision2-texte"] ?? "");

    }

    /// <summary>
    /// Sequence numbers are per component and independent of TR065's numbering. They must stay
    /// unique and increasing through the nested fragments, 0 to 33 here.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        // Passed to TitrePage verbatim.
        builder.AddComponentParameter(1, "nomPage", "TR066_ConSaignImpASTraumExtremFin // b105");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            titre.AddContent(3, (MarkupString)TR066_titre.Localized);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR066_precision1.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenComponent<Accordeon>(11);
            contenu.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
            contenu.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
            contenu.AddComponentParameter(14, "Titre", TR066_accordeonTitre.Localized);
            contenu.AddAttribute(15, "ChildContent", (RenderFragment)(accordeon =>
            {
                accordeon.AddContent(16, (MarkupString)TR066_accordeonContenu.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(17, "\r\n\r\n    ");

            contenu.OpenElement(18, "h2");
            contenu.AddAttribute(19, "class", "app-fs-4");
            contenu.AddContent(20, (MarkupString)TR066_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(21, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(22);
            contenu.AddAttribute(23, "ChildContent", (RenderFragment)(fondBlanc =>
            {
                fondBlanc.OpenElement(24, "ol");
                // Items inside the resource text are numbered from 10 rather than 1.
                fondBlanc.AddAttribute(25, "start", "10");
                fondBlanc.AddContent(26, (MarkupString)TR066_fondBlancContenu.Localized);
                fondBlanc.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(27, "\r\n\r\n    ");

            contenu.OpenComponent<Precision>(28);
            // The Mot style takes an extra Mot parameter as the note's label, here taken from the
            // Commun-note key, with the body in Texte.
            contenu.AddComponentParameter(29, "Type", Precision.TypePrecision.Mot);
            contenu.AddComponentParameter(30, "Mot", TR066_precision2Mot.Localized);
            contenu.AddComponentParameter(31, "Texte", TR066_precision2Texte.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(32, "\r\n\r\n    ");

            // Final block with no parameters, as on the sibling pages.
            contenu.OpenComponent<EnAttendantSecours>(33);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
