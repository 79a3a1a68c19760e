/*
 * Renders one fixed first-aid instruction page at the route below, with every visible text taken
 * from localized resources. The constructor wraps each resource key in a LocalizedString whose
 * lambda reads the injected resource manager only when Localized is read, and that happens inside
 * BuildRenderTree, after injection. BuildRenderTree builds two siblings: a page title, then a
 * content zone. The zone holds a bracketed note, a heading, a navigation block with one green
 * button, a second heading, a numbered list, a worded note, a yellow box and a closing
 * EnAttendantSecours component. The page keeps no state of its own, and each render reads the
 * resource text again.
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
using Preferences = Microsoft.Maui.Storage.Preferences;

namespace Secourisme.Components.Pages.Traumatique.Inconscient.AppSec;

[Route("/TR025_IncRespASTraumExtrem")]
public class TR025_IncRespASTraumExtrem : ComponentBase
{
	/// <summary>
	/// Each property holds a deferred lookup, not text. The string is fetched from the resource
	/// manager every time Localized is read, so the same instance serves every render.
	/// </summary>
	public LocalizedString TR025_titre { get; }
	public LocalizedString TR025_precision1 { get; }
	public LocalizedString TR025_soustitre { get; }
	public LocalizedString TR025_boiteJaune1Contenu { get; }
	public LocalizedString TR025_navBlocTitre { get; }
	public LocalizedString TR025_navBlocTitre2 { get; }
	public LocalizedString TR025_navBouton { get; }
	public LocalizedString TR025_fondBlancContenu { get; }
	public LocalizedString TR025_precisionMot { get; }
	public LocalizedString TR025_precision2Texte { get; }
	public LocalizedString TR025_boiteJaune2Contenu { get; }

	public TR025_IncRespASTraumExtrem()
	{
		// Lambdas are needed because the constructor runs before the [Inject] properties below are
		// set, so reading _resourceManager here directly would find null. The closure reaches it
		// only at render time. When a key has no text the lookup gives null, and the ?? falls back
		// to "", so that slot renders empty rather than throwing.
		TR025_titre = new LocalizedString(() => _resourceManager["Commun-trau-IncRespire"] ?? "");
		TR025_precision1 = new LocalizedString(() => _resourceManager["TR025_IncRespASTraumExtrem-precision1"] ?? "");
		// Keys starting with Commun are also used by the TR043 and TR044 pages, so editing that
		// resource text changes each page that uses it.
		TR025_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
		TR025_boiteJaune1Contenu = new LocalizedString(() => _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "");
		TR025_navBlocTitre = new LocalizedString(() => _resourceManager["TR025_IncRespASTraumExtrem-navbloc-titre"] ?? "");
		TR025_navBlocTitre2 = new LocalizedString(() => _resourceManager["TR025_IncRespASTraumExtrem-navbloc-titre2"] ?? "");
		TR025_navBouton = new LocalizedString(() => _resourceManager["TR025_IncRespASTraumExtrem-navbouton"] ?? "");
		TR025_fondBlancContenu = new LocalizedString(() => _resourceManager["TR025_IncRespASTraumExtrem-fondblanc-contenu"] ?? "");
		TR025_precisionMot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
		TR025_precision2Texte = new LocalizedString(() => _resourceManager["Commun-TraumExtremFin-precision2-texte"] ?? "");
		TR025_boiteJaune2Contenu = new LocalizedString(() => _resourceManager["Commun_IncRespASBrul-boitejaune-demeurer-pres"] ?? "");
	}

	/// <summary>
	/// Sequence numbers 0 to 44 are literals that keep rising through the nested fragments.
	/// Blazor's diff matches frames by these numbers, so each must stay fixed for its place in the
	/// code. When inserting a block, renumber consistently rather than reusing a number.
	/// </summary>
	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		builder.OpenComponent<TitrePage>(0);
		builder.AddComponentParameter(1, "nomPage", "TR025_IncRespASTraumExtrem // b121");
		// The MarkupString cast makes the resource text render as raw HTML, so a translation can
		// carry tags. As a plain string, those tags would appear as literal text.
		builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
			titre.AddContent(3, (MarkupString)TR025_titre.Localized)));
		builder.CloseComponent();
		builder.AddMarkupContent(4, "\r\n\r\n");

		builder.OpenComponent<ZoneContenu>(5);
		builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
		{
			contenu.OpenComponent<Precision>(7);
			contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
			contenu.AddComponentParameter(9, "Texte", TR025_precision1.Localized);
			contenu.CloseComponent();
			contenu.AddMarkupContent(10, "\r\n\r\n    ");

			contenu.OpenElement(11, "h2");
			contenu.AddAttribute(12, "class", "app-fs-4");
			contenu.AddContent(13, (MarkupString)TR025_soustitre.Localized);
			contenu.CloseElement();
			contenu.AddMarkupContent(14, "\r\n\r\n    ");

			contenu.OpenComponent<NavBoutonBloc>(15);
			contenu.AddComponentParameter(16, "Titre", TR025_navBlocTitre.Localized);
			contenu.AddAttribute(17, "ChildContent", (RenderFragment)(bloc =>
			{
				bloc.OpenComponent<NavBouton>(18);
				bloc.AddComponentParameter(19, "Type", NavBouton.TypeNavBouton.Vert);
				// The target is a route name without a leading slash. It has to be kept in step
				// with the TR024 page's route if that route is renamed.
				bloc.AddComponentParameter(20, "Href", "TR024_IncRespASTraumTeteCol");
				bloc.AddAttribute(21, "ChildContent", (RenderFragment)(bouton =>
					bouton.AddContent(22, (MarkupString)TR025_navBouton.Localized)));
				bloc.CloseComponent();
			}));
			contenu.CloseComponent();
			contenu.AddMarkupContent(23, "\r\n    ");

			contenu.OpenElement(24, "h2");
			contenu.AddAttribute(25, "class", "app-fs-4");
			contenu.AddContent(26, (MarkupString)TR025_navBlocTitre2.Localized);
			contenu.CloseElement();
			contenu.AddMarkupContent(27, "\r\n\r\n    ");

			contenu.OpenComponent<ZoneFondBlanc>(28);
			contenu.AddAttribute(29, "ChildContent", (RenderFragment)(fond =>
			{
				fond.OpenElement(30, "ol");
				// start="7" makes the list numbering begin at 7, so if the resource text holds li
				// items, the first shows as 7. Adding or removing items in the resource does not
				// move this starting number.
				fond.AddAttribute(31, "start", "7");
				fond.AddContent(32, (MarkupString)TR025_fondBlancContenu.Localized);
				fond.CloseElement();
			}));
			contenu.CloseComponent();
			contenu.AddMarkupContent(33, "\r\n\r\n    ");

			contenu.OpenComponent<Precision>(34);
			contenu.AddComponentParameter(35, "Type", Precision.TypePrecision.Mot);
			contenu.AddComponentParameter(36, "Mot", TR025_precisionMot.Localized);
			contenu.AddComponentParameter(37, "Texte", TR025_precision2Texte.Localized);
			contenu.CloseComponent();
			contenu.AddMarkupContent(38, "\r\n\r\n    ");

			contenu.OpenComponent<BoiteJaune>(39);
			contenu.AddComponentParameter(40, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
			contenu.AddAttribute(41, "ChildContent", (RenderFragment)(boite =>
				boite.AddContent(42, (MarkupString)TR025_boiteJaune2Contenu.Localized)));
			contenu.CloseComponent();
			contenu.AddMarkupContent(43, "\r\n\r\n    ");

			// Takes no parameters and is rendered last inside the content zone.
			contenu.OpenComponent<EnAttendantSecours>(44);
			contenu.CloseComponent();
		}));
		builder.CloseComponent();
	}

	[Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = null!;
	[Inject] private IJSRuntime JSRuntime { get; set; } = null!;
	[Inject] private DBContext _context { get; set; } = null!;
	/// <summary>
	/// The only injected service this page reads, and only through the lambdas in the constructor.
	/// </summary>
	[Inject] private ILocalizationResourceManager _resourceManager { get; set; } = null!;
	[Inject] private NavigationManager _navigationManager { get; set; } = null!;
}
