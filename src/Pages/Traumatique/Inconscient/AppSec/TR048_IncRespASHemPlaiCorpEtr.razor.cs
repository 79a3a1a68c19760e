/*
 * Renders a fixed Blazor page at route /TR048_IncRespASHemPlaiCorpEtr. The page shows a title, a
 * bracketed precision, an intervention subtitle, a numbered white block, a single yes button
 * leading to TR072_IncASHemPlaiCorpEtrEtatChocFin, a yellow box, EnAttendantSecours and a
 * ChocSignes modal. The constructor wraps each resource key in a LocalizedString whose lambda
 * reads the injected resource manager later. BuildRenderTree places the title and hands
 * ZoneContenu the ConstruireContenu fragment, which emits the remaining blocks in display order.
 * Nothing here changes between renders except the translations returned.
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
using static Secourisme.Components.Composants.NavBoutonBloc;

namespace Secourisme.Components.Pages.Traumatique.Inconscient.AppSec;
[Route("/TR048_IncRespASHemPlaiCorpEtr")]
public class TR048_IncRespASHemPlaiCorpEtr : ComponentBase
{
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

    #region Chaines de caractères Localisées
    /// <summary>
    /// Each property is assigned once in the constructor and read through Localized while
    /// rendering, so the text follows the language active at render time.
    /// </summary>
    public LocalizedString TR048_titre { get; }
    public LocalizedString TR048_precision1 { get; }
    public LocalizedString TR048_soustitre { get; }
    public LocalizedString TR048_fondBlancContenu { get; }
    public LocalizedString TR048_navBlocTitre { get; }
    public LocalizedString TR048_navBouton1 { get; }
    public LocalizedString TR048_boiteJaune2Contenu { get; }
    #endregion

    /// <summary>
    /// Blazor sets [Inject] properties after construction, so _resourceManager is still null here;
    /// the lambdas defer the lookup until Localized is read, and calling the manager directly in
    /// this constructor would throw.
    /// </summary>
    public TR048_IncRespASHemPlaiCorpEtr()
    {
        // The ?? "" gives rendering an empty string instead of null when a key yields nothing;
        // keys starting with Commun are also read by TR049_IncRespASHemPlaiThor, so editing their
        // text changes both pages.
        TR048_titre = new LocalizedString(() => _resourceManager["Commun-trau-IncRespire"] ?? "");
        TR048_precision1 = new LocalizedString(() => _resourceManager["TR048_IncRespASHemPlaiCorpEtr-precision1"] ?? "");
        TR048_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR048_fondBlancContenu = new LocalizedString(() => _resourceManager["TR048_IncRespASHemPlaiCorpEtr-fondblanc-contenu"] ?? "");
        TR048_navBlocTitre = new LocalizedString(() => _resourceManager["Commun-PersonnePresenteSignesSymptomesEtatChoc-titre"] ?? "");
        TR048_navBouton1 = new LocalizedString(() => _resourceManager["Commun-oui"] ?? "");
        TR048_boiteJaune2Contenu = new LocalizedString(() => _resourceManager["Commun_IncResp-boitejaune-demeurer-urgence-DEA"] ?? "");
    }

    /// <summary>
    /// Sequence numbers run as fixed literals from 0 to 40, continuing through ConstruireContenu
    /// and its nested fragments; they let the renderer match frames between renders, so they must
    /// stay constant for each position rather than be computed.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR048_IncRespASHemPlaiCorpEtr // b116");
        // Casting to MarkupString inserts the resource text as raw HTML, so tags inside a
        // translation are rendered instead of escaped; every MarkupString cast below behaves the
        // same way.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, (MarkupString)TR048_titre.Localized)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        // The method group becomes the child content, and ZoneContenu invokes it with its own
        // builder when it renders.
        builder.AddAttribute(6, "ChildContent", (RenderFragment)ConstruireContenu);
        builder.CloseComponent();
    }

    private void ConstruireContenu(RenderTreeBuilder contenu)
    {
        contenu.OpenComponent<Precision>(7);
        contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
        // Texte receives the plain string rather than a MarkupString, so how it is rendered is
        // left to Precision.
        contenu.AddComponentParameter(9, "Texte", TR048_precision1.Localized);
        contenu.CloseComponent();
        contenu.AddMarkupContent(10, "\r\n\r\n    ");

        contenu.OpenElement(11, "h2");
        contenu.AddAttribute(12, "class", "app-fs-4");
        contenu.AddContent(13, (MarkupString)TR048_soustitre.Localized);
        contenu.CloseElement();
        contenu.AddMarkupContent(14, "\r\n\r\n    ");

        contenu.OpenComponent<ZoneFondBlanc>(15);
        contenu.AddAttribute(16, "ChildContent", (RenderFragment)(fondBlanc =>
        {
            fondBlanc.OpenElement(17, "ol");
            // With start set to "8", li elements in the inserted markup are numbered 8, 9, 10 and
            // so on instead of from 1.
            fondBlanc.AddAttribute(18, "start", "8");
            fondBlanc.AddContent(19, (MarkupString)TR048_fondBlancContenu.Localized);
            fondBlanc.CloseElement();
        }));
        contenu.CloseComponent();
        contenu.AddMarkupContent(20, "\r\n\r\n    ");

        contenu.OpenComponent<NavBoutonBloc>(21);
        contenu.AddComponentParameter(22, "Titre", TR048_navBlocTitre.Localized);
        contenu.AddComponentParameter(23, "Type", TypeNavBoutonBloc.Base);
        // The literal Id nbb1 is the same value TR049 uses.
        contenu.AddComponentParameter(24, "Id", "nbb1");
        contenu.AddAttribute(25, "ChildContent", (RenderFragment)(bloc =>
        {
            bloc.OpenComponent<NavBouton>(26);
            bloc.AddComponentParameter(27, "Type", NavBouton.TypeNavBouton.Vert);
            // The yes button's target is a relative path without a leading slash, pointing at the
            // TR072 page.
            bloc.AddComponentParameter(28, "Href", "TR072_IncASHemPlaiCorpEtrEtatChocFin");
            bloc.AddAttribute(29, "ChildContent", (RenderFragment)(bouton => bouton.AddContent(30, (MarkupString)TR048_navBouton1.Localized)));
            bloc.CloseComponent();
        }));
        contenu.CloseComponent();
        contenu.AddMarkupContent(31, "\r\n    ");

        // This yellow box uses the key ending in demeurer-urgence-DEA, one of the points where
        // this page differs from TR049.
        contenu.OpenComponent<BoiteJaune>(32);
        contenu.AddComponentParameter(33, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
        contenu.AddAttribute(34, "ChildContent", (RenderFragment)(boite => boite.AddContent(35, (MarkupString)TR048_boiteJaune2Contenu.Localized)));
        contenu.CloseComponent();
        contenu.AddMarkupContent(36, "\r\n    ");

        contenu.OpenComponent<EnAttendantSecours>(37);
        contenu.CloseComponent();
        contenu.AddMarkupContent(38, "\r\n\r\n    ");

        // The modal is configured only through its Type value and receives no content.
        contenu.OpenComponent<Modale>(39);
        contenu.AddComponentParameter(40, "Type", Modale.TypeModale.ChocSignes);
        contenu.CloseComponent();
    }
}
