/*
 * Renders a fixed Blazor page at route /TR049_IncRespASHemPlaiThor with the same layout as
 * TR048_IncRespASHemPlaiCorpEtr. Its precision, white-block text, yellow-box text and button
 * target differ; the button here leads to TR073_IncASHemPlaiThorEtatChocFin. The constructor
 * builds deferred LocalizedString wrappers. BuildRenderTree emits the title and passes
 * ConstruireContenu to ZoneContenu, which supplies the body in display order.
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
[Route("/TR049_IncRespASHemPlaiThor")]
public class TR049_IncRespASHemPlaiThor : ComponentBase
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
    /// These properties are never reassigned; their Localized value is recomputed from the resource
    /// manager when read, so a language change shows on the next render.
    /// </summary>
    public LocalizedString TR049_titre { get; }
    public LocalizedString TR049_precision1 { get; }
    public LocalizedString TR049_soustitre { get; }
    public LocalizedString TR049_fondBlancContenu { get; }
    public LocalizedString TR049_navBlocTitre { get; }
    public LocalizedString TR049_navBouton1 { get; }
    public LocalizedString TR049_boiteJaune2Contenu { get; }
    #endregion

    /// <summary>
    /// Injection happens after this constructor runs, which is why each string is a lambda rather
    /// than an immediate _resourceManager lookup that would hit a null reference.
    /// </summary>
    public TR049_IncRespASHemPlaiThor()
    {
        // Null lookups fall back to an empty string; the Commun keys are shared with TR048, while
        // the two TR049 keys and the yellow-box key belong to this page.
        TR049_titre = new LocalizedString(() => _resourceManager["Commun-trau-IncRespire"] ?? "");
        TR049_precision1 = new LocalizedString(() => _resourceManager["TR049_IncRespASHemPlaiThor-precision1"] ?? "");
        TR049_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR049_fondBlancContenu = new LocalizedString(() => _resourceManager["TR049_IncRespASHemPlaiThor-fondblanc-contenu"] ?? "");
        TR049_navBlocTitre = new LocalizedString(() => _resourceManager["Commun-PersonnePresenteSignesSymptomesEtatChoc-titre"] ?? "");
        TR049_navBouton1 = new LocalizedString(() => _resourceManager["Commun-oui"] ?? "");
        TR049_boiteJaune2Contenu = new LocalizedString(() => _resourceManager["Commun_IncResp-boitejaune-demeurer-pres-sans-couvrir"] ?? "");
    }

    /// <summary>
    /// Literal sequence numbers 0 to 40 continue into ConstruireContenu and its nested lambdas;
    /// they must stay fixed per position so diffing between renders lines frames up correctly.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR049_IncRespASHemPlaiThor // b117");
        // The MarkupString cast renders the title resource as HTML instead of escaped text, as do
        // the later casts.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, (MarkupString)TR049_titre.Localized)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        // ZoneContenu receives ConstruireContenu as a RenderFragment and calls it with its own
        // builder.
        builder.AddAttribute(6, "ChildContent", (RenderFragment)ConstruireContenu);
        builder.CloseComponent();
    }

    private void ConstruireContenu(RenderTreeBuilder contenu)
    {
        contenu.OpenComponent<Precision>(7);
        contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
        // Precision gets a plain string here, not markup, so any HTML handling is up to that
        // component.
        contenu.AddComponentParameter(9, "Texte", TR049_precision1.Localized);
        contenu.CloseComponent();
        contenu.AddMarkupContent(10, "\r\n\r\n    ");

        contenu.OpenElement(11, "h2");
        contenu.AddAttribute(12, "class", "app-fs-4");
        contenu.AddContent(13, (MarkupString)TR049_soustitre.Localized);
        contenu.CloseElement();
        contenu.AddMarkupContent(14, "\r\n\r\n    ");

        contenu.OpenComponent<ZoneFondBlanc>(15);
        contenu.AddAttribute(16, "ChildContent", (RenderFragment)(fondBlanc =>
        {
            fondBlanc.OpenElement(17, "ol");
            // Setting start to "8" means li items from the resource are numbered 8, 9 and onward.
            fondBlanc.AddAttribute(18, "start", "8");
            fondBlanc.AddContent(19, (MarkupString)TR049_fondBlancContenu.Localized);
            fondBlanc.CloseElement();
        }));
        contenu.CloseComponent();
        contenu.AddMarkupContent(20, "\r\n\r\n    ");

        contenu.OpenComponent<NavBoutonBloc>(21);
        contenu.AddComponentParameter(22, "Titre", TR049_navBlocTitre.Localized);
        contenu.AddComponentParameter(23, "Type", TypeNavBoutonBloc.Base);
        // Id nbb1 is a literal, identical to the one on TR048.
        contenu.AddComponentParameter(24, "Id", "nbb1");
        contenu.AddAttribute(25, "ChildContent", (RenderFragment)(bloc =>
        {
            bloc.OpenComponent<NavBouton>(26);
            bloc.AddComponentParameter(27, "Type", NavBouton.TypeNavBouton.Vert);
            // The relative Href makes the yes button go to the TR073 page.
            bloc.AddComponentParameter(28, "Href", "TR073_IncASHemPlaiThorEtatChocFin");
            bloc.AddAttribute(29, "ChildContent", (RenderFragment)(bouton => bouton.AddContent(30, (MarkupString)TR049_navBouton1.Localized)));
            bloc.CloseComponent();
        }));
        contenu.CloseComponent();
        contenu.AddMarkupContent(31, "\r\n    ");

        // The yellow box uses the key ending in demeurer-pres-sans-couvrir, where TR048 uses its
        // DEA key.
        contenu.OpenComponent<BoiteJaune>(32);
        contenu.AddComponentParameter(33, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
        contenu.AddAttribute(34, "ChildContent", (RenderFragment)(boite => boite.AddContent(35, (MarkupString)TR049_boiteJaune2Contenu.Localized)));
        contenu.CloseComponent();
        contenu.AddMarkupContent(36, "\r\n    ");

        contenu.OpenComponent<EnAttendantSecours>(37);
        contenu.CloseComponent();
        contenu.AddMarkupContent(38, "\r\n\r\n    ");

        // The ChocSignes modal is set only by Type and is given no child content.
        contenu.OpenComponent<Modale>(39);
        contenu.AddComponentParameter(40, "Type", Modale.TypeModale.ChocSignes);
        contenu.CloseComponent();
    }
}
