/*
 * Renders a short, fixed instruction page from localized resource text. The constructor stores
 * deferred lookups that read the injected resource manager only when BuildRenderTree asks for
 * their Localized value. The tree is a page title followed by a content zone. The zone holds a
 * bracketed note, a heading, a numbered list, a yellow box without a title and the closing
 * EnAttendantSecours component. Nothing changes after construction, and each render reads the
 * texts again.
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

[Route("/TR043_IncRespASBrulThermFin")]
public class TR043_IncRespASBrulThermFin : ComponentBase
{
	public LocalizedString TR043_titre { get; }
	public LocalizedString TR043_precision { get; }
	public LocalizedString TR043_soustitre { get; }
	public LocalizedString TR043_boiteJaune1Contenu { get; }
	public LocalizedString TR043_fondBlancContenu { get; }

	public TR043_IncRespASBrulThermFin()
	{
		// Lookups are wrapped in lambdas because injected properties are not yet set while the
		// constructor runs. A missing key gives null, which ?? turns into "" so the slot renders
		// empty.
		TR043_titre = new LocalizedString(() => _resourceManager["Commun-trau-IncRespire"] ?? "");
		TR043_precision = new LocalizedString(() => _resourceManager["TR043_IncRespASBrulThermFin-precision"] ?? "");
		TR043_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
		// This key is shared with the last yellow box on the TR025 and TR044 pages.
		TR043_boiteJaune1Contenu = new LocalizedString(() => _resourceManager["Commun_IncRespASBrul-boitejaune-demeurer-pres"] ?? "");
		TR043_fondBlancContenu = new LocalizedString(() => _resourceManager["TR043_IncRespASBrulThermFin-fondblanc-contenu"] ?? "");
	}

	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		// Sequence numbers 0 to 26 rise through the nested fragments and must stay fixed for each
		// place in the code for Blazor's diff to match frames correctly.
		builder.OpenComponent<TitrePage>(0);
		builder.AddComponentParameter(1, "nomPage", "TR043_IncRespASBrulThermFin // b109");
		builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
			titre.AddContent(3, (MarkupString)TR043_titre.Localized)));
		builder.CloseComponent();
		builder.AddMarkupContent(4, "\r\n\r\n");

		builder.OpenComponent<ZoneContenu>(5);
		builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
		{
			contenu.OpenComponent<Precision>(7);
			contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
			contenu.AddComponentParameter(9, "Texte", TR043_precision.Localized);
			contenu.CloseComponent();
			contenu.AddMarkupContent(10, "\r\n\r\n    ");

			contenu.OpenElement(11, "h2");
			contenu.AddAttribute(12, "class", "app-fs-4");
			contenu.AddContent(13, (MarkupString)TR043_soustitre.Localized);
			contenu.CloseElement();
			contenu.AddMarkupContent(14, "\r\n\r\n    ");

			contenu.OpenComponent<ZoneFondBlanc>(15);
			contenu.AddAttribute(16, "ChildContent", (RenderFragment)(fond =>
			{
				fond.OpenElement(17, "ol");
				// The list numbering begins at 8, so the first li item in the resource text, if it
				// has any, is shown as 8.
				fond.AddAttribute(18, "start", "8");
				// MarkupString makes the resource text render as HTML, so its tags become real
				// list items instead of visible text.
				fond.AddContent(19, (MarkupString)TR043_fondBlancContenu.Localized);
				fond.CloseElement();
			}));
			contenu.CloseComponent();
			contenu.AddMarkupContent(20, "\r\n\r\n    ");

			contenu.OpenComponent<BoiteJaune>(21);
			contenu.AddComponentParameter(22, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
			contenu.AddAttribute(23, "ChildContent", (RenderFragment)(boite =>
				boite.AddContent(24, (MarkupString)TR043_boiteJaune1Contenu.Localized)));
			contenu.CloseComponent();
			contenu.AddMarkupContent(25, "\r\n\r\n    ");

			contenu.OpenComponent<EnAttendantSecours>(26);
			contenu.CloseComponent();
		}));
		builder.CloseComponent();
	}

	[Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = null!;
	[Inject] private IJSRuntime JSRuntime { get; set; } = null!;
	[Inject] private DBContext _context { get; set; } = null!;
	/// <summary>
	/// The only injected service this page reads, through the constructor's lambdas.
	/// </summary>
	[Inject] private ILocalizationResourceManager _resourceManager { get; set; } = null!;
	[Inject] private NavigationManager _navigationManager { get; set; } = null!;
}
