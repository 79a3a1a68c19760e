/*
 * Renders a routed page made only of localized texts. Each text is a LocalizedString built in the
 * constructor whose resource lookup runs at render time, so it follows the resource manager's
 * current culture. BuildRenderTree lays out, in order: a page title, a bracket-style note and a
 * subtitle; a white box with an ordered list starting at 4 that holds three lettered entries; a
 * two-answer question; and a modal. The first answer links to the TR004_ConDiffAbc page in this
 * document and the second to TR005_ConAppSec. The page keeps no state besides these texts.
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
using System;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Traumatique.Conscient;

[Route("/TR002_Consc")]
public class TR002_Consc : ComponentBase
{
    #region services

    [Inject]
    private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

    [Inject]
    private IJSRuntime JSRuntime { get; set; }

    [Inject]
    private DBContext _context { get; set; }

    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; }

    [Inject]
    private NavigationManager _navigationManager { get; set; }

    #endregion services

    #region variables

    /// <summary>
    /// Get-only, so each text is assigned once in the constructor and holds a lookup rather than a
    /// fixed string.
    /// </summary>
    public LocalizedString TR002_titre { get; }
    public LocalizedString TR002_precision { get; }
    public LocalizedString TR002_soustitre { get; }
    public LocalizedString TR002_fondBlancContenu1 { get; }
    public LocalizedString TR002_fondBlancContenu2 { get; }
    public LocalizedString TR002_fondBlancContenu3 { get; }
    public LocalizedString TR002_fondBlancContenu4 { get; }
    public LocalizedString TR002_question { get; }
    public LocalizedString TR002_reponse1 { get; }
    public LocalizedString TR002_reponse2 { get; }

    #endregion variables

    #region constructeur
    /// <summary>
    /// Injected properties are set only after construction, so _resourceManager is still null here.
    /// Each lambda captures this and reads the manager only when Localized is evaluated during
    /// rendering.
    /// </summary>
    public TR002_Consc()
    {
        // The ?? "" means a lookup that returns null renders as empty text instead of null.
        TR002_titre = new LocalizedString(() => _resourceManager["TR002_Consc-titre"] ?? "");
        TR002_precision = new LocalizedString(() => _resourceManager["TR002_Consc-precision"] ?? "");
        // The subtitle and the two answers use shared Commun- keys rather than page-specific ones,
        // so editing those resources changes other pages too (TR076 below also uses
        // Commun-intervention).
        TR002_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR002_fondBlancContenu1 = new LocalizedString(() => _resourceManager["TR002_Consc-fondblanc-contenu1"] ?? "");
        TR002_fondBlancContenu2 = new LocalizedString(() => _resourceManager["TR002_Consc-fondblanc-contenu2"] ?? "");
        TR002_fondBlancContenu3 = new LocalizedString(() => _resourceManager["TR002_Consc-fondblanc-contenu3"] ?? "");
        TR002_fondBlancContenu4 = new LocalizedString(() => _resourceManager["TR002_Consc-fondblanc-contenu4"] ?? "");
        TR002_question = new LocalizedString(() => _resourceManager["TR002_Consc-question"] ?? "");
        TR002_reponse1 = new LocalizedString(() => _resourceManager["Commun-oui"] ?? "");
        TR002_reponse2 = new LocalizedString(() => _resourceManager["Commun-non-continuer"] ?? "");
    }

    #endregion constructeur

    #region affichage

    /// <summary>
    /// Sequence numbers 0 to 54 are fixed literals in source order, and Blazor's diff matches
    /// frames by them. When adding or moving a node, keep every number unique and in the order it
    /// appears.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR002_Consc // b79");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            // Casting to MarkupString inserts the resource text as raw HTML, so tags inside the
            // resource are rendered rather than shown as text.
            titre.AddContent(3, (MarkupString)TR002_titre.Localized);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR002_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            // Unlike the title, the subtitle is added as a plain string, so any markup characters
            // in it are HTML-encoded.
            contenu.AddContent(13, TR002_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", (RenderFragment)(fondBlanc =>
            {
                fondBlanc.OpenElement(17, "ol");
                // The ordered list begins counting at 4, so list items supplied by the first
                // white-box markup are numbered from 4.
                fondBlanc.AddAttribute(18, "start", "4");
                fondBlanc.AddContent(19, (MarkupString)TR002_fondBlancContenu1.Localized);
                fondBlanc.AddMarkupContent(20, "\r\n            ");
                // The unstyled ul is nested inside the ol, after the contenu1 markup, and holds
                // the three Labc entries.
                fondBlanc.OpenElement(21, "ul");
                fondBlanc.AddAttribute(22, "class", "list-unstyled");

                // The three Labc entries are rendered in the order A, B, C, each wrapping one
                // raw-HTML resource text.
                fondBlanc.OpenComponent<Labc>(23);
                fondBlanc.AddComponentParameter(24, "Type", Labc.LabcType.A);
                fondBlanc.AddAttribute(25, "ChildContent", (RenderFragment)(element =>
                {
                    element.AddContent(26, (MarkupString)TR002_fondBlancContenu2.Localized);
                }));
                fondBlanc.CloseComponent();
                fondBlanc.AddMarkupContent(27, "\r\n                ");

                fondBlanc.OpenComponent<Labc>(28);
                fondBlanc.AddComponentParameter(29, "Type", Labc.LabcType.B);
                fondBlanc.AddAttribute(30, "ChildContent", (RenderFragment)(element =>
                {
                    element.AddContent(31, (MarkupString)TR002_fondBlancContenu3.Localized);
                }));
                fondBlanc.CloseComponent();
                fondBlanc.AddMarkupContent(32, "\r\n                ");

                fondBlanc.OpenComponent<Labc>(33);
                fondBlanc.AddComponentParameter(34, "Type", Labc.LabcType.C);
                fondBlanc.AddAttribute(35, "ChildContent", (RenderFragment)(element =>
                {
                    element.AddContent(36, (MarkupString)TR002_fondBlancContenu4.Localized);
                }));
                fondBlanc.CloseComponent();

                // The first call closes the ul and the second closes the ol. The closes must
                // mirror the order of the opens, or the tree is mismatched.
                fondBlanc.CloseElement();
                fondBlanc.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(37, "\r\n\r\n    ");

            contenu.OpenComponent<NavReponseBloc>(38);
            contenu.AddComponentParameter(39, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
            contenu.AddComponentParameter(40, "QuestionLigne1", TR002_question.Localized);
            // This flag is set on this page's answer block but not on the TR004 page's block.
            contenu.AddComponentParameter(41, "AvecPrecisionContinuer", true);
            contenu.AddAttribute(42, "ChildContent", (RenderFragment)(reponses =>
            {
                reponses.OpenComponent<NavReponse>(43);
                reponses.AddComponentParameter(44, "Type", NavReponse.TypeNavReponse.Base);
                reponses.AddComponentParameter(45, "Texte", TR002_reponse1.Localized);
                // Href is a relative name that matches the route template of the target page. Here
                // "oui" leads to /TR004_ConDiffAbc.
                reponses.AddComponentParameter(46, "Href", "TR004_ConDiffAbc");
                reponses.CloseComponent();
                reponses.AddMarkupContent(47, "\r\n            ");

                reponses.OpenComponent<NavReponse>(48);
                reponses.AddComponentParameter(49, "Type", NavReponse.TypeNavReponse.Base);
                reponses.AddComponentParameter(50, "Texte", TR002_reponse2.Localized);
                reponses.AddComponentParameter(51, "Href", "TR005_ConAppSec");
                reponses.CloseComponent();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(52, "\r\n\r\n    ");

            // The modal receives only its Type and no child content.
            contenu.OpenComponent<Modale>(53);
            contenu.AddComponentParameter(54, "Type", Modale.TypeModale.ABC);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    #endregion affichage
}
