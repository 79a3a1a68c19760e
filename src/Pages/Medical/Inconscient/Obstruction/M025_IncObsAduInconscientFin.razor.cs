/*
 * Builds a fixed Blazor page with a hand-written render tree: a title, then a content zone holding
 * a bracket note, an h2 heading, a white box with an ordered list, two more notes and a modal.
 * Every text comes from the injected localization manager by resource key, through LocalizedString
 * wrappers created in the constructor. These wrappers are read during rendering. Most texts are
 * inserted as MarkupString, so any HTML in the translations is emitted as markup.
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
/// The second template matches only when the last segment parses as an int, and binds that value to
/// num. The first route leaves num at 0.
/// </summary>
[Route("/M025_IncObsAduInconscientFin")]
[Route("/M025_IncObsAduInconscientFin/{num:int}")]
public class M025_IncObsAduInconscientFin : ComponentBase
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
	/// Each LocalizedString holds a lookup delegate rather than text, so reading Localized fetches
	/// the string for the current culture each time the page renders.
	/// </summary>
	public LocalizedString M025_titre { get; set; }
	public LocalizedString M025_precision { get; set; }
	public LocalizedString M025_soustitre { get; set; }
	public LocalizedString M025_zoneblanc1 { get; set; }
	public LocalizedString M025_zoneblanc2 { get; set; }
	public LocalizedString M025_zoneblanc3 { get; set; }
	public LocalizedString M025_zoneblanc4 { get; set; }
	public LocalizedString M025_zoneblanc5 { get; set; }

	/// <summary>
	/// The lambdas capture this without touching _resourceManager, so nothing is read before
	/// injection fills it. Each lookup falls back to "" when the manager returns null.
	/// </summary>
	public M025_IncObsAduInconscientFin()
	{
		M025_titre = new(() => _resourceManager["M025_IncObsAduInconscientFin-titre"] ?? "");
		M025_precision = new(() => _resourceManager["M025_IncObsAduInconscientFin-precision"] ?? "");
		// This key and the one behind zoneblanc3 are not page-specific, so editing their text also
		// changes other pages that use them.
		M025_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");
		M025_zoneblanc1 = new(() => _resourceManager["M025_IncObsAduInconscientFin-zoneblanc-contenu1"] ?? "");
		M025_zoneblanc2 = new(() => _resourceManager["M025_IncObsAduInconscientFin-zoneblanc-contenu2"] ?? "");
		M025_zoneblanc3 = new(() => _resourceManager["Commun_ObsIncFin-zoneblanc-contenu"] ?? "");
		M025_zoneblanc4 = new(() => _resourceManager["M025_IncObsAduInconscientFin-zoneblanc-contenu4"] ?? "");
		M025_zoneblanc5 = new(() => _resourceManager["M025_IncObsAduInconscientFin-zoneblanc-contenu5"] ?? "");
	}

	/// <summary>
	/// Sequence numbers must stay fixed per source position and rise in code order so Blazor's diff
	/// can match frames between renders. A new node needs a number that keeps that order.
	/// </summary>
	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		builder.OpenComponent<TitrePage>(0);
		builder.AddComponentParameter(1, "nomPage", "M025_IncObsAduInconscientFin // b75");
		builder.AddAttribute(2, "ChildContent", (RenderFragment)(title =>
		{
			// The MarkupString cast makes Blazor insert the translation as raw HTML instead of
			// encoding it.
			title.AddContent(3, (MarkupString)M025_titre.Localized);
		}));
		builder.CloseComponent();
		builder.AddMarkupContent(4, "\r\n");

		builder.OpenComponent<ZoneContenu>(5);
		builder.AddAttribute(6, "ChildContent", (RenderFragment)(content =>
		{
			content.OpenComponent<Precision>(7);
			content.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
			content.AddComponentParameter(9, "Texte", M025_precision.Localized);
			content.CloseComponent();
			content.AddMarkupContent(10, "\r\n    \r\n    ");

			content.OpenElement(11, "h2");
			content.AddAttribute(12, "class", "app-fs-4");
			content.AddContent(13, (MarkupString)M025_soustitre.Localized);
			content.CloseElement();
			content.AddMarkupContent(14, "\r\n\r\n    ");

			content.OpenComponent<ZoneFondBlanc>(15);
			content.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
			{
				zone.OpenElement(17, "ol");
				// The browser numbers the li items inside this ol from 5. The items come from the
				// markup strings and the Lcab content added below.
				zone.AddAttribute(18, "start", "5");
				zone.AddContent(19, (MarkupString)M025_zoneblanc1.Localized);
				zone.AddMarkupContent(20, "\r\n           ");

				// The three Lcab blocks render in the order C, A, B, each wrapping one translated
				// markup string as its ChildContent.
				zone.OpenComponent<Lcab>(21);
				zone.AddComponentParameter(22, "Type", Lcab.LcabType.C);
				zone.AddAttribute(23, "ChildContent", (RenderFragment)(step =>
				{
					step.AddContent(24, (MarkupString)M025_zoneblanc2.Localized);
				}));
				zone.CloseComponent();
				zone.AddMarkupContent(25, "\r\n            \r\n            ");

				zone.OpenComponent<Lcab>(26);
				zone.AddComponentParameter(27, "Type", Lcab.LcabType.A);
				zone.AddAttribute(28, "ChildContent", (RenderFragment)(step =>
				{
					step.AddContent(29, (MarkupString)M025_zoneblanc3.Localized);
				}));
				zone.CloseComponent();
				zone.AddMarkupContent(30, "\r\n           ");

				zone.OpenComponent<Lcab>(31);
				zone.AddComponentParameter(32, "Type", Lcab.LcabType.B);
				zone.AddAttribute(33, "ChildContent", (RenderFragment)(step =>
				{
					step.AddContent(34, (MarkupString)M025_zoneblanc4.Localized);
				}));
				zone.CloseComponent();
				zone.AddMarkupContent(35, "\r\n            ");
				zone.AddContent(36, (MarkupString)M025_zoneblanc5.Localized);
				// The ol is closed only after zoneblanc5, so that string is still inside the
				// numbered list.
				zone.CloseElement();
			}));
			content.CloseComponent();
			content.AddMarkupContent(37, "\r\n\r\n    ");

			// These two notes get only a Type and no Texte.
			content.OpenComponent<Precision>(38);
			content.AddComponentParameter(39, "Type", Precision.TypePrecision.Oeil);
			content.CloseComponent();
			content.AddMarkupContent(40, "\r\n    ");

			content.OpenComponent<Precision>(41);
			content.AddComponentParameter(42, "Type", Precision.TypePrecision.ServicesPrehospitaliers);
			content.CloseComponent();
			content.AddMarkupContent(43, "\r\n    \r\n    ");

			content.OpenComponent<Modale>(44);
			content.AddComponentParameter(45, "Type", Modale.TypeModale.ABC);
			content.CloseComponent();
		}));
		builder.CloseComponent();
	}
}
