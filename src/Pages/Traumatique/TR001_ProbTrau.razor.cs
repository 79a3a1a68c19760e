/*
 * Renders the first page of the trauma flow as a hand-built Blazor render tree. It shows a title,
 * then a content zone holding a bracketed note, two yellow boxes, two white panels, a yes/no
 * question and a bleeding modal. The constructor ties each displayed text to a resource key
 * through Texte, but no lookup happens then. Each text is read through Localized while
 * BuildRenderTree or RenderContenu runs, so a re-render shows the current language. Answering yes
 * leads to TR002_Consc and answering no leads to TR003_Inconsc.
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

namespace Secourisme.Components.Pages.Traumatique;

[Route("/TR001_ProbTrau")]
public class TR001_ProbTrau : ComponentBase

{
    [Inject]
    IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;

    [Inject]
    private IJSRuntime JSRuntime { get; set; } = default!;

    [Inject]
    private DBContext _context { get; set; } = default!;

    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; } = default!;

    [Inject]
    private NavigationManager _navigationManager { get; set; } = default!;

    // Titre de la page

    public LocalizedString TR001_titre { get; }

    // TR001_ProbTrau-precision

    public LocalizedString TR001_precision { get; }

    // TR001_ProbTrau-boitejaune1-contenu

    public LocalizedString TR001_boiteJaune1Contenu { get; }

    // Commun-intervention

    public LocalizedString TR001_soustitre { get; }

    // Commun_VerifierEtatCon-fondblanc-contenu

    public LocalizedString TR001_fondBlanc1Contenu { get; }

    // TR001_ProbTrau-boitejaune2-titre

    public LocalizedString TR001_boiteJaune2Titre { get; }

    // TR001_ProbTrau-boitejaune2-contenu

    public LocalizedString TR001_boiteJaune2Contenu { get; }

    // TR001_ProbTrau-fondblanc2-contenu

    public LocalizedString TR001_fondBlanc2Contenu { get; }

    // TR001_ProbTrau-question

    public LocalizedString TR001_question { get; }

    // Commun-oui

    public LocalizedString TR001_reponseOui { get; }

    // Commun-non

    public LocalizedString TR001_reponseNon { get; }

    // Modale-hemorragie-titre

    public LocalizedString TR001_hemorragieTitre { get; }

    // Modale-hemorragie-contenu

    public LocalizedString TR001_hemorragieContenu { get; }

    /// <summary>
    /// Blazor runs the constructor before it sets the [Inject] properties, so _resourceManager is
    /// still null here. Each Texte call therefore only captures its key in a delegate and must not
    /// read any resource yet.
    /// </summary>
    public TR001_ProbTrau()
    {
        TR001_titre = Texte("TR001_ProbTrau-titre");
        TR001_precision = Texte("TR001_ProbTrau-precision");
        TR001_boiteJaune1Contenu = Texte("TR001_ProbTrau-boitejaune1-contenu");
        TR001_soustitre = Texte("Commun-intervention");
        TR001_fondBlanc1Contenu = Texte("Commun_VerifierEtatCon-fondblanc-contenu");
        TR001_boiteJaune2Titre = Texte("TR001_ProbTrau-boitejaune2-titre");
        TR001_boiteJaune2Contenu = Texte("TR001_ProbTrau-boitejaune2-contenu");
        TR001_fondBlanc2Contenu = Texte("TR001_ProbTrau-fondblanc2-contenu");
        TR001_question = Texte("TR001_ProbTrau-question");
        TR001_reponseOui = Texte("Commun-oui");
        TR001_reponseNon = Texte("Commun-non");
        TR001_hemorragieTitre = Texte("Modale-hemorragie-titre");
        TR001_hemorragieContenu = Texte("Modale-hemorragie-contenu");
    }

    /// <summary>
    /// Wraps the key in a delegate, so _resourceManager is read only when Localized is evaluated,
    /// which happens after injection. If the manager returns null for a key, the text becomes an
    /// empty string instead of null.
    /// </summary>
    private LocalizedString Texte(string cle) => new LocalizedString(() => _resourceManager[cle] ?? "");

    /// <summary>
    /// Builds a child-content fragment that emits the resolved text as a MarkupString, so HTML tags
    /// inside the resource are rendered as elements rather than escaped. The sequence number given
    /// here is used by the child builder that later runs this fragment.
    /// </summary>
    private static RenderFragment Markup(int sequence, LocalizedString texte) =>
        builder => builder.AddContent(sequence, new MarkupString(texte.Localized));

    /// <summary>
    /// Sequence numbers in this method and in RenderContenu are fixed literals because the renderer
    /// pairs frames across renders by them. They run 0 to 6 here and from 7 onward in
    /// RenderContenu. Keep them constant and increasing in source order when adding or moving
    /// frames.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        // This nomPage value is a fixed string passed as is; it is not looked up in the resources.
        builder.AddComponentParameter(1, "nomPage", "TR001_ProbTrau // b78");
        builder.AddAttribute(2, "ChildContent", Markup(3, TR001_titre));
        builder.CloseComponent();
        // Literal whitespace between the title and the content zone, emitted as its own markup
        // frame.
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        // Passing RenderContenu as a method group means the page body is built only when
        // ZoneContenu renders its child content.
        builder.AddAttribute(6, "ChildContent", new RenderFragment(RenderContenu));
        builder.CloseComponent();
    }

    private void RenderContenu(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Precision>(7);
        builder.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
        builder.AddComponentParameter(9, "Texte", TR001_precision.Localized);
        builder.CloseComponent();
        builder.AddMarkupContent(10, "\r\n\r\n    ");

        builder.OpenComponent<BoiteJaune>(11);
        builder.AddComponentParameter(12, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
        builder.AddAttribute(13, "ChildContent", Markup(14, TR001_boiteJaune1Contenu));
        builder.CloseComponent();
        builder.AddMarkupContent(15, "\r\n\r\n    ");

        builder.OpenElement(16, "h2");
        builder.AddAttribute(17, "class", "app-fs-4");
        builder.AddContent(18, TR001_soustitre.Localized);
        builder.CloseElement();
        builder.AddMarkupContent(19, "\r\n\r\n    ");

        builder.OpenComponent<ZoneFondBlanc>(20);
        builder.AddAttribute(21, "ChildContent", new RenderFragment(fondBlanc =>
        {
            // The list starts at 2, so the single Labc item inside it is numbered 2 rather than 1.
            fondBlanc.OpenElement(22, "ol");
            fondBlanc.AddAttribute(23, "start", "2");
            fondBlanc.OpenComponent<Labc>(24);
            fondBlanc.AddComponentParameter(25, "Type", Labc.LabcType.L);
            fondBlanc.AddAttribute(26, "ChildContent", Markup(27, TR001_fondBlanc1Contenu));
            fondBlanc.CloseComponent();
            fondBlanc.CloseElement();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(28, "\r\n\r\n    ");

        builder.OpenComponent<BoiteJaune>(29);
        builder.AddComponentParameter(30, "Type", BoiteJaune.TypeBoiteJaune.H2);
        builder.AddComponentParameter(31, "Titre", TR001_boiteJaune2Titre.Localized);
        builder.AddAttribute(32, "ChildContent", Markup(33, TR001_boiteJaune2Contenu));
        builder.CloseComponent();
        builder.AddMarkupContent(34, " \r\n\r\n    ");

        builder.OpenComponent<ZoneFondBlanc>(35);
        builder.AddAttribute(36, "ChildContent", new RenderFragment(fondBlanc =>
        {
            fondBlanc.OpenElement(37, "ol");
            fondBlanc.AddAttribute(38, "start", "3");
            // The resource markup is placed directly inside this ol, which starts at 3, so any
            // list items in that text are numbered from 3.
            fondBlanc.AddContent(39, new MarkupString(TR001_fondBlanc2Contenu.Localized));
            fondBlanc.CloseElement();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(40, "\r\n\r\n    ");

        // The two NavReponse children are added in this order, yes first and then no, and the
        // builder emits them in that order.
        builder.OpenComponent<NavReponseBloc>(41);
        builder.AddComponentParameter(42, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
        builder.AddComponentParameter(43, "QuestionLigne1", TR001_question.Localized);
        builder.AddComponentParameter(44, "AvecPrecisionContinuer", true);
        builder.AddAttribute(45, "ChildContent", new RenderFragment(reponses =>
        {
            reponses.OpenComponent<NavReponse>(46);
            reponses.AddComponentParameter(47, "Type", NavReponse.TypeNavReponse.Base);
            reponses.AddComponentParameter(48, "Texte", TR001_reponseOui.Localized);
            reponses.AddComponentParameter(49, "Href", "TR002_Consc");
            reponses.CloseComponent();
            reponses.AddMarkupContent(50, "\r\n            ");
            reponses.OpenComponent<NavReponse>(51);
            reponses.AddComponentParameter(52, "Type", NavReponse.TypeNavReponse.Base);
            reponses.AddComponentParameter(53, "Texte", TR001_reponseNon.Localized);
            reponses.AddComponentParameter(54, "Href", "TR003_Inconsc");
            reponses.CloseComponent();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(55, "\r\n\r\n    ");

        // The modal is the last frame inside ZoneContenu, after the question block, and its title
        // and content are resolved at render time like the rest of the page.
        builder.OpenComponent<Modale>(56);
        builder.AddComponentParameter(57, "Type", Modale.TypeModale.Base);
        builder.AddComponentParameter(58, "Id", "modaleHemorragie");
        builder.AddComponentParameter(59, "Titre", TR001_hemorragieTitre.Localized);
        builder.AddAttribute(60, "ChildContent", Markup(61, TR001_hemorragieContenu));
        builder.CloseComponent();
    }
}
