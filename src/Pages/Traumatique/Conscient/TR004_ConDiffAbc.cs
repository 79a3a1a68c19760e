/*
 * Renders the routed page that the first answer of TR002_Consc leads to. All of its texts are
 * LocalizedString lookups built in the constructor against page-specific resource keys and
 * evaluated during rendering. The layout is: a title, a bracket note and a subtitle; a two-answer
 * question linking to TR008_ConPlaieThorax and TR009_ConSaignImp; a yellow box with an overtitle
 * and content; and a closing EnAttendantSecours block. Nothing is stored besides the texts, and
 * nothing changes between renders except the culture the lookups resolve in.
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

[Route("/TR004_ConDiffAbc")]
public class TR004_ConDiffAbc : ComponentBase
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

    public LocalizedString TR004_titre { get; }
    public LocalizedString TR004_precision { get; }
    public LocalizedString TR004_soustitre { get; }
    public LocalizedString TR004_question { get; }
    public LocalizedString TR004_reponse1 { get; }
    public LocalizedString TR004_reponse2 { get; }
    public LocalizedString TR004_boiteJauneSurTitre { get; }
    public LocalizedString TR004_boiteJauneContenu { get; }

    #endregion variables

    #region constructeur
    /// <summary>
    /// As in TR002_Consc, the lookups sit inside lambdas because _resourceManager is injected only
    /// after this constructor runs. A null lookup falls back to empty text.
    /// </summary>
    public TR004_ConDiffAbc()
    {
        TR004_titre = new LocalizedString(() => _resourceManager["TR004_ConDiffAbc-titre"] ?? "");
        TR004_precision = new LocalizedString(() => _resourceManager["TR004_ConDiffAbc-precision"] ?? "");
        TR004_soustitre = new LocalizedString(() => _resourceManager["TR004_ConDiffAbc-soustitre"] ?? "");
        TR004_question = new LocalizedString(() => _resourceManager["TR004_ConDiffAbc-question"] ?? "");
        TR004_reponse1 = new LocalizedString(() => _resourceManager["TR004_ConDiffAbc-reponse1"] ?? "");
        TR004_reponse2 = new LocalizedString(() => _resourceManager["TR004_ConDiffAbc-reponse2"] ?? "");
        TR004_boiteJauneSurTitre = new LocalizedString(() => _resourceManager["TR004_ConDiffAbc-boitejaune-surtitre"] ?? "");
        TR004_boiteJauneContenu = new LocalizedString(() => _resourceManager["TR004_ConDiffAbc-boitejaune-contenu"] ?? "");
    }

    #endregion constructeur

    #region affichage

    /// <summary>
    /// Sequence numbers run from 0 to 36 in source order. Keep them unique and ordered when
    /// editing, since Blazor's diff relies on them.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR004_ConDiffAbc // b79.1");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            titre.AddContent(3, (MarkupString)TR004_titre.Localized);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR004_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            // Here the subtitle is cast to MarkupString, so HTML in its resource is rendered,
            // whereas TR002_Consc adds its subtitle as encoded text.
            contenu.AddContent(13, (MarkupString)TR004_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            // No AvecPrecisionContinuer parameter is passed, so the block uses whatever default
            // NavReponseBloc defines.
            contenu.OpenComponent<NavReponseBloc>(15);
            contenu.AddComponentParameter(16, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
            contenu.AddComponentParameter(17, "QuestionLigne1", TR004_question.Localized);
            contenu.AddAttribute(18, "ChildContent", (RenderFragment)(reponses =>
            {
                reponses.OpenComponent<NavReponse>(19);
                reponses.AddComponentParameter(20, "Type", NavReponse.TypeNavReponse.Base);
                reponses.AddComponentParameter(21, "Texte", TR004_reponse1.Localized);
                // The first answer's relative Href leads to /TR008_ConPlaieThorax and the second
                // to /TR009_ConSaignImp.
                reponses.AddComponentParameter(22, "Href", "TR008_ConPlaieThorax");
                reponses.CloseComponent();
                reponses.AddMarkupContent(23, "\r\n            ");

                reponses.OpenComponent<NavReponse>(24);
                reponses.AddComponentParameter(25, "Type", NavReponse.TypeNavReponse.Base);
                reponses.AddComponentParameter(26, "Texte", TR004_reponse2.Localized);
                reponses.AddComponentParameter(27, "Href", "TR009_ConSaignImp");
                reponses.CloseComponent();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(28, "\r\n\r\n    ");

            contenu.OpenComponent<BoiteJaune>(29);
            // The SurTitre type goes with the SurTitre parameter below. The box body comes from
            // ChildContent as raw HTML.
            contenu.AddComponentParameter(30, "Type", BoiteJaune.TypeBoiteJaune.SurTitre);
            contenu.AddComponentParameter(31, "SurTitre", TR004_boiteJauneSurTitre.Localized);
            contenu.AddAttribute(32, "ChildContent", (RenderFragment)(boite =>
            {
                boite.AddContent(33, (MarkupString)TR004_boiteJauneContenu.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(34, "\r\n\r\n    ");

            // EnAttendantSecours takes no parameters and is the last element inside the content
            // zone.
            contenu.OpenComponent<EnAttendantSecours>(35);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    #endregion affichage
}
