/*
 * Builds a fixed Blazor page with a hand-written render tree, using the same layout as the M025
 * page: a title, a bracket note, an h2 heading, a white box with an ordered list, two further
 * notes and a modal. The list holds two more markup strings than M025's does. All texts are looked
 * up by resource key through LocalizedString wrappers created in the constructor and read while
 * rendering. Most texts are inserted as MarkupString, so any HTML in the translations is emitted
 * as markup.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using Microsoft.Extensions.Localization;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Medical.Inconscient.Obstruction;

/// <summary>
/// The int constraint makes the second route match only numeric segments, which bind to num. The
/// first route leaves num at 0.
/// </summary>
[Route("/M026_IncObsEnfInconscientFin")]
[Route("/M026_IncObsEnfInconscientFin/{num:int}")]
public class M026_IncObsEnfInconscientFin : ComponentBase
{
	[Inject]
	private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
	[Inject] 
	private IJSRuntime JSRuntime { get; set; } = default!;
	[Inject] 
	private DBContext _context { get; set; } = default!;
	[Inject]
	private ILocalizationResourceManager _resourceManager { get; set; } = default!;
	[Inject]
	private NavigationManager _navigationManager { get; set; } = default!;

	[Parameter]
	public int num { get; set; }

	/// <summary>
	/// Each of these wraps a lookup delegate, so the text follows the resource manager's current
	/// culture on every render instead of being fixed at construction.
	/// </summary>
	public LocalizedString M026_titre { get; set; }
	public LocalizedString M026_precision { get; set; }
	public LocalizedString M026_soustitre { get; set; }
	public LocalizedString M026_zoneblanc1 { get; set; }
	public LocalizedString M026_zoneblanc2 { get; set; }
	public LocalizedString M026_zoneblanc3 { get; set; }
	public LocalizedString M026_zoneblanc4 { get; set; }
	public LocalizedString M026_zoneblanc5 { get; set; }
	public LocalizedString M026_zoneblanc6 { get; set; }
	public LocalizedString M026_zoneblanc7 { get; set; }

	/// <summary>
	/// The lambdas defer every access to _resourceManager until Localized is read during rendering,
	/// because injected properties are still unset inside the constructor. A null lookup becomes
	/// "".
	/// </summary>
	public M026_IncObsEnfInconscientFin()
	{
		M026_titre = new(() => _resourceManager["M026_IncObsEnfInconscientFin-titre"] ?? "");
		M026_precision = new(() => _resourceManager["M026_IncObsEnfInconscientFin-precision"] ?? "");
		// This key and the one behind zoneblanc3 are not page-specific, so changing their text
		// changes every page that uses them.
		M026_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");
		M026_zoneblanc1 = new(() => _resourceManager["M026_IncObsEnfInconscientFin-zoneblanc-contenu1"] ?? "");
		M026_zoneblanc2 = new(() => _resourceManager["M026_IncObsEnfInconscientFin-zoneblanc-contenu2"] ?? "");
		M026_zoneblanc3 = new(() => _resourceManager["Commun_ObsIncFin-zoneblanc-contenu"] ?? "");
		M026_zoneblanc4 = new(() => _resourceManager["M026_IncObsEnfInconscientFin-zoneblanc-contenu4"] ?? "");
		M026_zoneblanc5 = new(() => _resourceManager["M026_IncObsEnfInconscientFin-zoneblanc-contenu5"] ?? "");
		M026_zoneblanc6 = new(() => _resourceManager["M026_IncObsEnfInconscientFin-zoneblanc-contenu6"] ?? "");
		M026_zoneblanc7 = new(() => _resourceManager["M026_IncObsEnfInconscientFin-zoneblanc-contenu7"] ?? "");
	}

	/// <summary>
	/// Blazor diffs by sequence number, so each number must stay tied to its source position and
	/// rise in code order. Because this list has three extra strings, the later numbers here run 41
	/// to 49 instead of matching M025's.
	/// </summary>
	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		builder.OpenComponent<TitrePage>(0);
		builder.AddComponentParameter(1, "nomPage", "M026_IncObsEnfInconscientFin // b76");
		builder.AddAttribute(2, "ChildContent", (RenderFragment)(title =>
		{
			// The MarkupString cast inserts the translation as raw HTML rather than encoded text.
			title.AddContent(3, (MarkupString)M026_titre.Localized);
		}));
		builder.CloseComponent();
		builder.AddMarkupContent(4, "\r\n");

		builder.OpenComponent<ZoneContenu>(5);
		builder.AddAttribute(6, "ChildContent", (RenderFragment)(content =>
		{
			content.OpenComponent<Precision>(7);
			content.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
			content.AddComponentParameter(9, "Texte", M026_precision.Localized);
			content.CloseComponent();
			content.AddMarkupContent(10, "\r\n    \r\n    ");

			content.OpenElement(11, "h2");
			content.AddAttribute(12, "class", "app-fs-4");
			content.AddContent(13, (MarkupString)M026_soustitre.Localized);
			content.CloseElement();
			content.AddMarkupContent(14, "\r\n\r\n    ");

			content.OpenComponent<ZoneFondBlanc>(15);
			content.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
			{
				zone.OpenElement(17, "ol");
				// The browser numbers the li items inside this ol from 5. The items come from the
				// markup strings and Lcab content added below.
				zone.AddAttribute(18, "start", "5");
				zone.AddContent(19, (MarkupString)M026_zoneblanc1.Localized);
				zone.AddMarkupContent(20, "\r\n           ");

				// The three Lcab blocks render in the order C, A, B, each wrapping one translated
				// markup string.
				zone.OpenComponent<Lcab>(21);
				zone.AddComponentParameter(22, "Type", Lcab.LcabType.C);
				zone.AddAttribute(23, "ChildContent", (RenderFragment)(step =>
				{
					step.AddContent(24, (MarkupString)M026_zoneblanc2.Localized);
				}));
				zone.CloseComponent();
				zone.AddMarkupContent(25, "\r\n           ");

				zone.OpenComponent<Lcab>(26);
				zone.AddComponentParameter(27, "Type", Lcab.LcabType.A);
				zone.AddAttribute(28, "ChildContent", (RenderFragment)(step =>
				{
					step.AddContent(29, (MarkupString)M026_zoneblanc3.Localized);
				}));
				zone.CloseComponent();
				zone.AddMarkupContent(30, "\r\n            ");

				zone.OpenComponent<Lcab>(31);
				zone.AddComponentParameter(32, "Type", Lcab.LcabType.B);
				zone.AddAttribute(33, "ChildContent", (RenderFragment)(step =>
				{
					step.AddContent(34, (MarkupString)M026_zoneblanc4.Localized);
				}));
				zone.CloseComponent();
				zone.AddMarkupContent(35, "\r\n            ");
				// Strings 5 to 7 are added back to back with whitespace between them, all still
				// inside the ol that closes after zoneblanc7.
				zone.AddContent(36, (MarkupString)M026_zoneblanc5.Localized);
				zone.AddMarkupContent(37, "\r\n            ");
				zone.AddContent(38, (MarkupString)M026_zoneblanc6.Localized);
				zone.AddMarkupContent(39, "\r\n            ");
				zone.AddContent(40, (MarkupString)M026_zoneblanc7.Localized);
				zone.CloseElement();
			}));
			content.CloseComponent();
			content.AddMarkupContent(41, "\r\n\r\n    ");

			// The Oeil and ServicesPrehospitaliers notes receive only a Type, with no Texte.
			content.OpenComponent<Precision>(42);
			content.AddComponentParameter(43, "Type", Precision.TypePrecision.Oeil);
			content.CloseComponent();
			content.AddMarkupContent(44, "\r\n    ");

			content.OpenComponent<Precision>(45);
			content.AddComponentParameter(46, "Type", Precision.TypePrecision.ServicesPrehospitaliers);
			content.CloseComponent();
			content.AddMarkupContent(47, "\r\n    \r\n    ");

			// The modal is added last inside the content zone, with only its ABC type as a
			// parameter.
			content.OpenComponent<Modale>(48);
			content.AddComponentParameter(49, "Type", Modale.TypeModale.ABC);
			content.CloseComponent();
		}));
		builder.CloseComponent();
	}
}
