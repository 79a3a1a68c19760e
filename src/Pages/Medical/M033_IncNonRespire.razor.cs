/*
 * Builds a fixed instruction page in code. It renders a TitrePage, then a ZoneContenu holding, in
 * this order: a Crochet-type Precision, a heading, an accordion, a question block with two
 * answers, a yellow box with a heading line, and EnAttendantSecours. The two answers link to
 * MT002_ReanCardioResp/5 and M044_IncObstruction. All text comes from LocalizedString properties
 * set up in the constructor, and each resolves its resource key through the injected manager only
 * when rendered.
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
using static Secourisme.Components.Composants.Accordeon;
using static Secourisme.Components.Composants.BoiteJaune;
using static Secourisme.Components.Composants.NavBouton;
using static Secourisme.Components.Composants.NavReponseBloc;
using static Secourisme.Components.Composants.Precision;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Medical;

/// <summary>
/// The route has no parameters, so the rendered structure is the same on every visit.
/// </summary>
[Route("/M033_IncNonRespire")]
public class M033_IncNonRespire : ComponentBase
{
    [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
    [Inject] private IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] private DBContext _context { get; set; } = default!;
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; } = default!;
    [Inject] private NavigationManager _navigationManager { get; set; } = default!;

    public LocalizedString M033_accordTitre { get; }
    public LocalizedString M033_accordTextes { get; }
    public LocalizedString M033_titre { get; }
    public LocalizedString M033_precision { get; }
    public LocalizedString M033_sousTitre { get; }
    public LocalizedString M033_question1 { get; }
    public LocalizedString M033_question1Dea { get; }
    public LocalizedString M033_question1Obs { get; }
    public LocalizedString M003_sstitreJaune { get; }
    public LocalizedString M033_boiteJauneContenu { get; }

    /// <summary>
    /// The lambdas defer every lookup until rendering, after Blazor has injected _resourceManager,
    /// so the order of these assignments has no effect. The property named M003_sstitreJaune reads
    /// this page's own yellow-box heading key. A null lookup result becomes an empty string.
    /// </summary>
    public M033_IncNonRespire()
    {
        M033_accordTitre = new LocalizedString(() => _resourceManager["M033_IncNonRespire-accord-titre"] ?? "");
        M033_accordTextes = new LocalizedString(() => _resourceManager["M033_IncNonRespire-accord-textes"] ?? "");
        M033_titre = new LocalizedString(() => _resourceManager["M033_IncNonRespire-titre"] ?? "");
        M033_precision = new LocalizedString(() => _resourceManager["M033_IncNonRespire-precision"] ?? "");
        M033_sousTitre = new LocalizedString(() => _resourceManager["M033_IncNonRespire-soustitre"] ?? "");
        M033_question1 =
            new LocalizedString(() => _resourceManager["M033_IncNonRespire-question1"] ?? "");
        M033_question1Dea = new LocalizedString(() => _resourceManager["M033_IncNonRespire-question1-dea"] ?? "");
        M033_question1Obs = new LocalizedString(() => _resourceManager["M033_IncNonRespire-question1-obs"] ?? "");
        M033_boiteJauneContenu =
            new LocalizedString(() => _resourceManager["M033_IncNonRespire-boitejaune-contenu"] ?? "");
        M003_sstitreJaune =
            new LocalizedString(() => _resourceManager["M033_IncNonRespire-sstitre_jaune"] ?? "");
    }

    /// <summary>
    /// Sequence numbers stay constant per source position and rise in source order, so Blazor's
    /// diff can match nodes between renders. The unused gaps are harmless.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "M033_IncNonRespire // b65.1");
        // The MarkupString cast makes the title resource render as HTML rather than escaped text.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            titre.AddContent(3, (MarkupString)M033_titre.Localized)));
        builder.CloseComponent();

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", M033_precision.Localized);
            contenu.CloseComponent();

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            // This subtitle is added as plain content, so it is escaped, unlike the MarkupString
            // texts.
            contenu.AddContent(13, M033_sousTitre.Localized);
            contenu.CloseElement();

            contenu.OpenComponent<Accordeon>(15);
            contenu.AddComponentParameter(16, "Type", TypeAccordeon.BaseNumero);
            contenu.AddComponentParameter(17, "Id", "accordeon1");
            contenu.AddComponentParameter(18, "Numerotation", "");
            contenu.AddComponentParameter(19, "Titre", M033_accordTitre.Localized);
            contenu.AddAttribute(20, "ChildContent", (RenderFragment)(accordeon =>
                accordeon.AddContent(21, (MarkupString)M033_accordTextes.Localized)));
            contenu.CloseComponent();

            contenu.OpenComponent<NavReponseBloc>(23);
            contenu.AddComponentParameter(24, "Type", TypeNavReponseBloc.Base);
            contenu.AddComponentParameter(25, "QuestionLigne1", M033_question1.Localized);
            // Passed as true here. Its effect is decided inside NavReponseBloc.
            contenu.AddComponentParameter(26, "AvecPrecisionContinuer", true);
            contenu.AddAttribute(27, "ChildContent", (RenderFragment)(bloc =>
            {
                // The two answers share one bloc fragment. Each has its own sequence range, 28 to
                // 31 and 33 to 36, so the diff keeps them apart.
                bloc.OpenComponent<NavReponse>(28);
                bloc.AddComponentParameter(29, "Type", NavReponse.TypeNavReponse.Base);
                bloc.AddComponentParameter(30, "Texte", M033_question1Dea.Localized);
                // The link target is the whole string, including the segment after the slash.
                bloc.AddComponentParameter(31, "Href", "MT002_ReanCardioResp/5");
                bloc.CloseComponent();

                bloc.OpenComponent<NavReponse>(33);
                bloc.AddComponentParameter(34, "Type", NavReponse.TypeNavReponse.Base);
                bloc.AddComponentParameter(35, "Texte", M033_question1Obs.Localized);
                bloc.AddComponentParameter(36, "Href", "M044_IncObstruction");
                bloc.CloseComponent();
            }));
            contenu.CloseComponent();

            contenu.OpenComponent<BoiteJaune>(38);
            // The SurTitre variant also receives a SurTitre parameter, filled from
            // M003_sstitreJaune, while the box body is passed as markup.
            contenu.AddComponentParameter(39, "Type", TypeBoiteJaune.SurTitre);
            contenu.AddComponentParameter(40, "SurTitre", M003_sstitreJaune.Localized);
            contenu.AddAttribute(41, "ChildContent", (RenderFragment)(boite =>
                boite.AddContent(42, (MarkupString)M033_boiteJauneContenu.Localized)));
            contenu.CloseComponent();

            contenu.OpenComponent<EnAttendantSecours>(44);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
