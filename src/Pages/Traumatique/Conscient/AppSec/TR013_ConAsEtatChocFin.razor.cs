/*
 * Renders a fixed first-aid guidance page whose text all comes from localization resources looked
 * up by key. The constructor wraps each lookup in a LocalizedString lambda. BuildRenderTree reads
 * .Localized on each one while rendering, so strings are resolved in the current language at
 * render time rather than at construction. The tree is a TitrePage header followed by a
 * ZoneContenu. In order, it holds a note, a collapsible section, two white panels around a heading
 * and a yellow box, a second note and EnAttendantSecours.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;
using Secourisme.Components.Layout;
using Secourisme.Components.Composants;
using Secourisme.Data;
using System.Runtime.CompilerServices;
using Secourisme.Resources.Languages;
using Microsoft.JSInterop.Infrastructure;

namespace Secourisme.Components.Pages.Traumatique.Conscient.AppSec;

[Route("/TR013_ConAsEtatChocFin")]
public class TR013_ConAsEtatChocFin : ComponentBase
{
    public LocalizedString TR013_titre { get; }
    public LocalizedString TR013_precision1 { get; }
    public LocalizedString TR013_accordeonTitre { get; }
    public LocalizedString TR013_accordeonContenu { get; }
    public LocalizedString TR013_fondBlanc1Contenu { get; }
    public LocalizedString TR013_soustitre { get; }
    public LocalizedString TR013_boiteJaune1Contenu { get; }
    public LocalizedString TR013_fondBlanc2Contenu { get; }
    public LocalizedString TR013_precision2Mot { get; }
    public LocalizedString TR013_precision2Texte { get; }
	
    /// <summary>
    /// The lambdas capture only this and read _resourceManager when Localized is evaluated, not
    /// during construction, which runs before Blazor assigns the [Inject] properties.
    /// </summary>
    public TR013_ConAsEtatChocFin()
    {
        // ?? "" turns a null lookup result into an empty string, so the component receives ""
        // instead of null.
        TR013_titre = new LocalizedString(() => _resourceManager["Commun-trau-con"] ?? "");
        TR013_precision1 = new LocalizedString(() => _resourceManager["TR013_ConAsEtatChocFin-precision1"] ?? "");
        // There is no ?? here because string concatenation treats a null lookup as empty, so a
        // null result still yields "<b></b>".
        TR013_accordeonTitre = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
        TR013_accordeonContenu = new LocalizedString(() => _resourceManager["Commun_AppSec-EtatChocFin-contenu"] ?? "");
        TR013_fondBlanc1Contenu = new LocalizedString(() => _resourceManager["Commun_AppSec-EtatChocFin-fondBlanc1-contenu"] ?? "");
        TR013_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR013_boiteJaune1Contenu = new LocalizedString(() => _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "");
        TR013_fondBlanc2Contenu = new LocalizedString(() => _resourceManager["Commun_AppSec-EtatChocFin-fondBlanc2-contenu"] ?? "");
        TR013_precision2Mot = new LocalizedString(() => "<b>" + _resourceManager["Commun-note"] + "</b>");
        TR013_precision2Texte = new LocalizedString(() => _resourceManager["Commun_AppSec-RienBoireManger"] ?? "");
    }

    /// <summary>
    /// Sequence numbers are literal, unique and increasing (0 to 42) through the nested fragments;
    /// the renderer diffs frames by sequence, so reusing or reordering them would disturb diffing
    /// between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR013_ConAsEtatChocFin // b94");
        // The MarkupString cast makes the resource text render as raw HTML instead of encoded
        // text, so tags inside the resource become markup; every MarkupString cast below works the
        // same way.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            titre.AddContent(3, (MarkupString)TR013_titre.Localized)));
        builder.CloseComponent();
        // Whitespace text between sibling components; it only affects spacing in the output HTML.
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            // Texte is passed as a plain string, so whether tags in it are rendered or encoded is
            // up to Precision.
            contenu.AddComponentParameter(9, "Texte", TR013_precision1.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenComponent<Accordeon>(11);
            contenu.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
            contenu.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
            contenu.AddComponentParameter(14, "Titre", TR013_accordeonTitre.Localized);
            contenu.AddAttribute(15, "ChildContent", (RenderFragment)(accordeon =>
                accordeon.AddContent(16, (MarkupString)TR013_accordeonContenu.Localized)));
            contenu.CloseComponent();
            contenu.AddMarkupContent(17, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(18);
            contenu.AddAttribute(19, "ChildContent", (RenderFragment)(fondBlanc =>
                fondBlanc.AddContent(20, (MarkupString)TR013_fondBlanc1Contenu.Localized)));
            contenu.CloseComponent();
            contenu.AddMarkupContent(21, "\r\n\r\n    ");

            // The subheading is built directly as an h2 element rather than a component, with its
            // localized content inserted as markup.
            contenu.OpenElement(22, "h2");
            contenu.AddAttribute(23, "class", "app-fs-4");
            contenu.AddContent(24, (MarkupString)TR013_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(25, "\r\n\r\n    ");

            contenu.OpenComponent<BoiteJaune>(26);
            contenu.AddComponentParameter(27, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
            contenu.AddAttribute(28, "ChildContent", (RenderFragment)(boite =>
                boite.AddContent(29, (MarkupString)TR013_boiteJaune1Contenu.Localized)));
            contenu.CloseComponent();
            contenu.AddMarkupContent(30, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(31);
            contenu.AddAttribute(32, "ChildContent", (RenderFragment)(fondBlanc =>
            {
                fondBlanc.OpenElement(33, "ol");
                // start="6" numbers the ordered list from 6, so any li elements inside the
                // TR013_fondBlanc2Contenu resource string appear as 6, 7 and so on.
                fondBlanc.AddAttribute(34, "start", "6");
                fondBlanc.AddContent(35, (MarkupString)TR013_fondBlanc2Contenu.Localized);
                fondBlanc.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(36, "\r\n\r\n    ");

            contenu.OpenComponent<Precision>(37);
            // The Mot variant takes the word (already wrapped in <b> by the constructor)
            // separately from the text that follows it.
            contenu.AddComponentParameter(38, "Type", Precision.TypePrecision.Mot);
            contenu.AddComponentParameter(39, "Mot", TR013_precision2Mot.Localized);
            contenu.AddComponentParameter(40, "Texte", TR013_precision2Texte.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(41, "\r\n\r\n    ");

            // EnAttendantSecours gets no parameters and is the last child of the content area.
            contenu.OpenComponent<EnAttendantSecours>(42);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    [Inject]
    IStringLocalizer<Recherche>? _rechercheLocalizer { get; set; }
    [Inject]
    IJSRuntime? JSRuntime { get; set; }
    [Inject]
    DBContext? _context { get; set; }
    /// <summary>
    /// Source of every string on the page; Blazor sets it before the first render, which is when
    /// the constructor's lambdas first run.
    /// </summary>
    [Inject]
    ILocalizationResourceManager? _resourceManager { get; set; }
    [Inject]
    NavigationManager? _navigationManager { get; set; }
}
