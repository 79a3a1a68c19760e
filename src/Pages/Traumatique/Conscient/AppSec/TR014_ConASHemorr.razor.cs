/*
 * Renders a question page about bleeding on which the user picks one of five answers, each linking
 * to another page route. Texts are LocalizedString lambdas over _resourceManager keys, evaluated
 * when BuildRenderTree reads .Localized. The tree is a TitrePage header and a ZoneContenu holding
 * a note, a collapsible signs section and a white panel with an ordered list. These are followed
 * by a NavReponseBloc carrying the question, with the NavReponse choices as its child content.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;
using Secourisme.Data;
using Secourisme.Components.Layout;
using Secourisme.Components.Composants;
using System.Runtime.CompilerServices;
using Secourisme.Resources.Languages;
using static Secourisme.Components.Composants.NavReponse;
using static Secourisme.Components.Composants.NavReponseBloc;

namespace Secourisme.Components.Pages.Traumatique.Conscient.AppSec;

[Route("/TR014_ConASHemorr")]
public class TR014_ConASHemorr : ComponentBase
{

    public LocalizedString TR014_titre { get; }
    public LocalizedString TR014_precision { get; }
    public LocalizedString TR014_accordeonTitre { get; }
    public LocalizedString TR014_accordeonContenu { get; }
    public LocalizedString TR014_fondBlancContenu { get; }
    public LocalizedString TR014_question { get; }
    public LocalizedString TR014_reponse1 { get; }
    public LocalizedString TR014_reponse2 { get; }
    public LocalizedString TR014_reponse3 { get; }
    public LocalizedString TR014_reponse4 { get; }
    public LocalizedString TR014_reponse5 { get; }

    /// <summary>
    /// Lookups are deferred inside lambdas until render, after injection. The keys Commun-trau-con
    /// and Commun-signes-symptomes are also read by TR013_ConAsEtatChocFin, so editing those
    /// resource entries changes both pages.
    /// </summary>
    public TR014_ConASHemorr()
    {
        TR014_titre = new LocalizedString(() => _resourceManager["Commun-trau-con"] ?? "");
        TR014_precision = new LocalizedString(() => _resourceManager["TR014_ConASHemorr-precision"] ?? "");
        // A null lookup concatenates as empty, giving "<b></b>" rather than null, so no ??
        // fallback is needed.
        TR014_accordeonTitre = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
        TR014_accordeonContenu = new LocalizedString(() => _resourceManager["Commun-Hemorr-accordeon-contenu"] ?? "");
        TR014_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun-Hemorr-fondBlanc-contenu"] ?? "");
        TR014_question = new LocalizedString(() => _resourceManager["Commun-Hemorr-question"] ?? "");
        TR014_reponse1 = new LocalizedString(() => _resourceManager["Commun-Hemorr-reponse-corps-etranger"] ?? "");
        TR014_reponse2 = new LocalizedString(() => _resourceManager["Commun-Hemorr-reponse-thorax"] ?? "");
        TR014_reponse3 = new LocalizedString(() => _resourceManager["Commun-Hemorr-reponse-sectionnement"] ?? "");
        TR014_reponse4 = new LocalizedString(() => _resourceManager["Commun-Hemorr-reponse-abdomen"] ?? "");
        // The five answer strings map by position to the five NavReponse entries in
        // BuildRenderTree: reponse1 goes to TR038, and so on through reponse5 to TR042.
        TR014_reponse5 = new LocalizedString(() => _resourceManager["Commun-non-continuer"] ?? "");
    }

    /// <summary>
    /// Sequence numbers run from 0 to 52 across the nested fragments, each literal used once; they
    /// must stay fixed per call site for the renderer's diffing.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR014_ConASHemorr // b95");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            titre.AddContent(3, (MarkupString)TR014_titre.Localized)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR014_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenComponent<Accordeon>(11);
            contenu.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
            contenu.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
            contenu.AddComponentParameter(14, "Titre", TR014_accordeonTitre.Localized);
            contenu.AddAttribute(15, "ChildContent", (RenderFragment)(accordeon =>
                accordeon.AddContent(16, (MarkupString)TR014_accordeonContenu.Localized)));
            contenu.CloseComponent();
            contenu.AddMarkupContent(17, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(18);
            contenu.AddAttribute(19, "ChildContent", (RenderFragment)(fondBlanc =>
            {
                fondBlanc.OpenElement(20, "ol");
                // As on TR013, start="6" makes any li elements in the
                // Commun-Hemorr-fondBlanc-contenu resource number from 6.
                fondBlanc.AddAttribute(21, "start", "6");
                fondBlanc.AddContent(22, (MarkupString)TR014_fondBlancContenu.Localized);
                fondBlanc.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(23, "\r\n\r\n    ");

            // The question and AvecPrecisionContinuer are block parameters, while the answers
            // arrive as ChildContent. The order in which the NavReponse components are added below
            // is the order they appear inside the block.
            contenu.OpenComponent<NavReponseBloc>(24);
            contenu.AddComponentParameter(25, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
            contenu.AddComponentParameter(26, "AvecPrecisionContinuer", true);
            contenu.AddComponentParameter(27, "QuestionLigne1", TR014_question.Localized);
            contenu.AddAttribute(28, "ChildContent", (RenderFragment)(bloc =>
            {
                bloc.OpenComponent<NavReponse>(29);
                bloc.AddComponentParameter(30, "Type", NavReponse.TypeNavReponse.Base);
                bloc.AddComponentParameter(31, "Texte", TR014_reponse1.Localized);
                // Href holds the target route without a leading slash; all five answers use this
                // same form.
                bloc.AddComponentParameter(32, "Href", "TR038_ConASHemPlaiCorpEtr");
                bloc.CloseComponent();
                bloc.AddMarkupContent(33, "\r\n            ");

                bloc.OpenComponent<NavReponse>(34);
                bloc.AddComponentParameter(35, "Type", NavReponse.TypeNavReponse.Base);
                bloc.AddComponentParameter(36, "Texte", TR014_reponse2.Localized);
                bloc.AddComponentParameter(37, "Href", "TR039_ConASHemPlaiThor");
                bloc.CloseComponent();
                bloc.AddMarkupContent(38, "\r\n            ");

                bloc.OpenComponent<NavReponse>(39);
                bloc.AddComponentParameter(40, "Type", NavReponse.TypeNavReponse.Base);
                bloc.AddComponentParameter(41, "Texte", TR014_reponse3.Localized);
                bloc.AddComponentParameter(42, "Href", "TR040_ConASHemSectMemb");
                bloc.CloseComponent();
                bloc.AddMarkupContent(43, "\r\n            ");

                bloc.OpenComponent<NavReponse>(44);
                bloc.AddComponentParameter(45, "Type", NavReponse.TypeNavReponse.Base);
                bloc.AddComponentParameter(46, "Texte", TR014_reponse4.Localized);
                bloc.AddComponentParameter(47, "Href", "TR041_ConASHemEvisc");
                bloc.CloseComponent();
                bloc.AddMarkupContent(48, "\r\n            ");

                bloc.OpenComponent<NavReponse>(49);
                bloc.AddComponentParameter(50, "Type", NavReponse.TypeNavReponse.Base);
                bloc.AddComponentParameter(51, "Texte", TR014_reponse5.Localized);
                // The fifth answer uses the Commun-non-continuer text and links to
                // TR042_ConASHemInterv; it is the last child, so no whitespace follows it.
                bloc.AddComponentParameter(52, "Href", "TR042_ConASHemInterv");
                bloc.CloseComponent();
            }));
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
    [Inject]
    ILocalizationResourceManager? _resourceManager { get; set; }
    [Inject]
    NavigationManager? _navigationManager { get; set; }
}
