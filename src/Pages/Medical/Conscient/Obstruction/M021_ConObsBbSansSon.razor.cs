/*
 * Renders the page at the route /M021_ConObsBbSansSon as a Blazor render tree written in C#. Its
 * texts are LocalizedString wrappers that read the injected resource manager only at render time.
 * BuildRenderTree emits the title, then hands the content zone to RenderContenu. RenderContenu
 * builds a note, the intervention heading and a numbered list, then a yes/no question. The yes
 * answer leads to M022_ConObsBbSSonExpulseFin and the no answer to M023_ConObsBbSSonNonExpulse,
 * followed by the ABC modal.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using LocalizationResourceManager.Maui;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Medical.Conscient.Obstruction;

[Route("/M021_ConObsBbSansSon")]
public class M021_ConObsBbSansSon : ComponentBase
{
    [Inject]
    private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = null!;
    
    [Inject]
    private IJSRuntime JSRuntime { get; set; } = null!;
    
    [Inject]
    private Data.DBContext _context { get; set; } = null!;

    [Inject]
    private NavigationManager _navigationManager { get; set; } = null!;


    #region résolution infos sources
    
    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; } = null!;

    public LocalizedString M021_titre { get; }
    public LocalizedString M021_precision { get; }
    public LocalizedString M021_soustitre { get;}
    public LocalizedString M021_zoneblanc { get;}
    public LocalizedString M021_question { get;}
    public LocalizedString M021_questionoui { get;}
    public LocalizedString M021_questionnon { get;}

    /// <summary>
    /// Injected properties are assigned after construction, so each lambda postpones its lookup
    /// until Localized is read during rendering. A null result falls back to an empty string.
    /// </summary>
    public M021_ConObsBbSansSon()
    {
        M021_titre = new LocalizedString(() => _resourceManager[$"M021_ConObsBbSansSon-titre"] ?? "");
        M021_precision = new LocalizedString(() => _resourceManager[$"M021_ConObsBbSansSon-precision"] ?? "");
        M021_soustitre = new LocalizedString(() => _resourceManager[$"Commun-intervention"] ?? "");
        M021_zoneblanc = new LocalizedString(() => _resourceManager[$"M021_ConObsBbSansSon-zoneblanc-contenu"] ?? "");
        M021_question = new LocalizedString(() => _resourceManager[$"M021_ConObsBbSansSon-question"] ?? "");
        // The yes and no labels use the shared keys Commun-oui and Commun-non rather than keys
        // specific to this page.
        M021_questionoui = new LocalizedString(() => _resourceManager[$"Commun-oui"] ?? "");
        M021_questionnon = new LocalizedString(() => _resourceManager[$"Commun-non"] ?? "");

    }
    #endregion

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "M021_ConObsBbSansSon // b40");
        builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
            titre.AddContent(3, new MarkupString(M021_titre.Localized))));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        // The sequence numbers in RenderContenu continue from 7 and must stay fixed literals for
        // each call, so Blazor can match frames from one render to the next.
        builder.AddAttribute(6, "ChildContent", new RenderFragment(RenderContenu));
        builder.CloseComponent();
    }

    private void RenderContenu(RenderTreeBuilder contenu)
    {
        contenu.OpenComponent<Precision>(7);
        contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
        contenu.AddComponentParameter(9, "Texte", M021_precision.Localized);
        contenu.CloseComponent();
        contenu.AddMarkupContent(10, "\r\n\r\n    ");

        contenu.OpenElement(11, "h2");
        contenu.AddAttribute(12, "class", "app-fs-4");
        // The heading is passed as a plain string, unlike the title and list, so Blazor
        // HTML-encodes it. Any tags in that resource appear as literal text here, while M020 and
        // M022 render the same key as markup.
        contenu.AddContent(13, M021_soustitre.Localized);
        contenu.CloseElement();
        contenu.AddMarkupContent(14, "\r\n\r\n    ");

        contenu.OpenComponent<ZoneFondBlanc>(15);
        contenu.AddAttribute(16, "ChildContent", new RenderFragment(zone =>
        {
            zone.OpenElement(17, "ol");
            // The ordered list starts its numbering at 6, the same as on M020, so the first item
            // of the resource is shown as 6.
            zone.AddAttribute(18, "start", "6");
            zone.AddContent(19, new MarkupString(M021_zoneblanc.Localized));
            zone.CloseElement();
        }));
        contenu.CloseComponent();
        contenu.AddMarkupContent(20, "\r\n\r\n    ");

        contenu.OpenComponent<NavReponseBloc>(21);
        contenu.AddComponentParameter(22, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
        contenu.AddComponentParameter(23, "QuestionLigne1", M021_question.Localized);
        contenu.AddComponentParameter(24, "AvecPrecisionContinuer", true);
        contenu.AddAttribute(25, "ChildContent", new RenderFragment(reponses =>
        {
            // The two answers appear in the order they are added here, yes first and then no. Each
            // answer carries its own href to the next page in the flow.
            reponses.OpenComponent<NavReponse>(26);
            reponses.AddComponentParameter(27, "Type", NavReponse.TypeNavReponse.Base);
            reponses.AddComponentParameter(28, "Texte", M021_questionoui.Localized);
            reponses.AddComponentParameter(29, "Href", "M022_ConObsBbSSonExpulseFin");
            reponses.CloseComponent();
            reponses.AddMarkupContent(30, "\r\n            ");
            reponses.OpenComponent<NavReponse>(31);
            reponses.AddComponentParameter(32, "Type", NavReponse.TypeNavReponse.Base);
            reponses.AddComponentParameter(33, "Texte", M021_questionnon.Localized);
            // Choosing no goes to M023_ConObsBbSSonNonExpulse, whereas choosing yes goes to the
            // ending page M022_ConObsBbSSonExpulseFin.
            reponses.AddComponentParameter(34, "Href", "M023_ConObsBbSSonNonExpulse");
            reponses.CloseComponent();
        }));
        contenu.CloseComponent();
        contenu.AddMarkupContent(35, "\r\n    ");

        // The ABC modal is emitted after the answer block, as the last frame of the content.
        contenu.OpenComponent<Modale>(36);
        contenu.AddComponentParameter(37, "Type", Modale.TypeModale.ABC);
        contenu.CloseComponent();
    }
}
