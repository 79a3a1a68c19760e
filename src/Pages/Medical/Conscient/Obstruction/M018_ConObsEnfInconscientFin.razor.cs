/*
 * Defines the routed Blazor page for M018, whose numbered list starts at a value passed in the
 * URL. The list mixes raw resource markup with four Lcab blocks, each wrapping one resource
 * string. After the list come two precision notes with only a type, and a modal of type ABC. All
 * text is taken lazily from the localization resource manager during rendering. The num route
 * parameter is the only input that changes what is drawn.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using LocalizationResourceManager.Maui;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

#pragma warning disable 1591

namespace Secourisme.Components.Pages.Medical.Conscient.Obstruction
{
	/// <summary>
	/// There are two routes. The bare path leaves num at its default of 0. The second route needs
	/// an integer segment, so a non-numeric segment matches neither route.
	/// </summary>
	[Route("/M018_ConObsEnfInconscientFin")]
	[Route("/M018_ConObsEnfInconscientFin/{num:int}")]
	public class M018_ConObsEnfInconscientFin : ComponentBase
	{
		#region Initialisation

		[Inject]
		IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

		[Inject]
		private IJSRuntime JSRuntime { get; set; }

		[Inject]
		private DBContext _context { get; set; }

		[Inject]
		private ILocalizationResourceManager _resourceManager { get; set; }

		[Inject]
		private NavigationManager _navigationManager { get; set; }


		/// <summary>
		/// The router sets this from the {num:int} segment, and the page's only use for it is the
		/// start attribute of the ol.
		/// </summary>
		[Parameter]
		public int num { get; set; }

		/// <summary>
		/// These setters are public, but only the constructor assigns them here. Replacing one
		/// after construction changes the text on the next render.
		/// </summary>
		public LocalizedString M018_titre { get; set; }
		public LocalizedString M018_precision { get; set; }
		public LocalizedString M018_soustitre { get; set; }
		public LocalizedString M018_zoneblanc1 { get; set; }
		public LocalizedString M018_zoneblanc2 { get; set; }
		public LocalizedString M018_zoneblanc3 { get; set; }
		public LocalizedString M018_zoneblanc4 { get; set; }
		public LocalizedString M018_zoneblanc5 { get; set; }
		public LocalizedString M018_zoneblanc6 { get; set; }
		public LocalizedString M018_zoneblanc7 { get; set; }

		/// <summary>
		/// Three of these keys are shared across pages: Commun-intervention,
		/// Commun_VerifierEtatCon-fondblanc-contenu and Commun_ObsIncFin-zoneblanc-contenu. Editing
		/// those resources changes every page that reads them.
		/// </summary>
		public M018_ConObsEnfInconscientFin()
		{
			M018_titre = new LocalizedString(() => _resourceManager["M018_ConObsEnfInconscientFin-titre"] ?? "");
			M018_precision = new LocalizedString(() => _resourceManager["M018_ConObsEnfInconscientFin-precision"] ?? "");
			M018_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
			M018_zoneblanc1 = new LocalizedString(() => _resourceManager["M018_ConObsEnfInconscientFin-zoneblanc-contenu1"] ?? "");
			M018_zoneblanc2 = new LocalizedString(() => _resourceManager["Commun_VerifierEtatCon-fondblanc-contenu"] ?? "");
			M018_zoneblanc3 = new LocalizedString(() => _resourceManager["M018_ConObsEnfInconscientFin-zoneblanc-contenu3"] ?? "");
			M018_zoneblanc4 = new LocalizedString(() => _resourceManager["M018_ConObsEnfInconscientFin-zoneblanc-contenu4"] ?? "");
			M018_zoneblanc5 = new LocalizedString(() => _resourceManager["Commun_ObsIncFin-zoneblanc-contenu"] ?? "");
			M018_zoneblanc6 = new LocalizedString(() => _resourceManager["M018_ConObsEnfInconscientFin-zoneblanc-contenu6"] ?? "");
			M018_zoneblanc7 = new LocalizedString(() => _resourceManager["M018_ConObsEnfInconscientFin-zoneblanc-contenu7"] ?? "");
		}
		#endregion

		#region Affichage

		/// <summary>
		/// The tree is the title component followed by a ZoneContenu that holds all other content.
		/// Sequence numbers run from 0 to 52 in source order.
		/// </summary>
		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenComponent<TitrePage>(0);
			builder.AddComponentParameter(1, "nomPage", "M018_ConObsEnfInconscientFin // b28");
			builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
			{
				titre.AddContent(3, (MarkupString)M018_titre.Localized);
			}));
			builder.CloseComponent();
			builder.AddMarkupContent(4, "\r\n");
			builder.OpenComponent<ZoneContenu>(5);
			builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
			{
				contenu.OpenComponent<Precision>(7);
				contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
				contenu.AddComponentParameter(9, "Texte", M018_precision.Localized);
				contenu.CloseComponent();
				contenu.AddMarkupContent(10, "\r\n    \r\n    ");
				contenu.OpenElement(11, "h2");
				contenu.AddAttribute(12, "class", "app-fs-4");
				contenu.AddContent(13, (MarkupString)M018_soustitre.Localized);
				contenu.CloseElement();
				contenu.AddMarkupContent(14, "\r\n\r\n    ");
				contenu.OpenComponent<ZoneFondBlanc>(15);
				contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
				{
					zone.OpenElement(17, "ol");
					// Passing the int lets Blazor write it out as text, so arriving from M017's
					// link (num 9) numbers the first item 9. The bare route gives 0, so numbering
					// then starts at 0.
					zone.AddAttribute(18, "start", num);
					// This markup comes first in the list, before any Lcab block, so any leading
					// list items must be in the contenu1 resource.
					zone.AddContent(19, (MarkupString)M018_zoneblanc1.Localized);
					zone.AddMarkupContent(20, "\r\n           ");
					// Four Lcab blocks follow, in the order L, C, A, B. Between C's predecessor
					// and the C block sits raw markup from zoneblanc3, and zoneblanc7 comes after
					// B, all inside the same ol.
					zone.OpenComponent<Lcab>(21);
					zone.AddComponentParameter(22, "Type", Lcab.LcabType.L);
					// Each Lcab child content is its own lambda with its own sequence numbers.
					// Adding a block means giving it fresh numbers, not reusing these.
					zone.AddAttribute(23, "ChildContent", (RenderFragment)(etape =>
					{
						etape.AddContent(24, (MarkupString)M018_zoneblanc2.Localized);
					}));
					zone.CloseComponent();
					zone.AddMarkupContent(25, "\r\n           ");
					zone.AddContent(26, (MarkupString)M018_zoneblanc3.Localized);
					zone.AddMarkupContent(27, "\r\n            ");
					zone.OpenComponent<Lcab>(28);
					zone.AddComponentParameter(29, "Type", Lcab.LcabType.C);
					zone.AddAttribute(30, "ChildContent", (RenderFragment)(etape =>
					{
						etape.AddContent(31, (MarkupString)M018_zoneblanc4.Localized);
					}));
					zone.CloseComponent();
					zone.AddMarkupContent(32, "\r\n           ");
					zone.OpenComponent<Lcab>(33);
					zone.AddComponentParameter(34, "Type", Lcab.LcabType.A);
					zone.AddAttribute(35, "ChildContent", (RenderFragment)(etape =>
					{
						etape.AddContent(36, (MarkupString)M018_zoneblanc5.Localized);
					}));
					zone.CloseComponent();
					zone.AddMarkupContent(37, "\r\n            ");
					zone.OpenComponent<Lcab>(38);
					zone.AddComponentParameter(39, "Type", Lcab.LcabType.B);
					zone.AddAttribute(40, "ChildContent", (RenderFragment)(etape =>
					{
						etape.AddContent(41, (MarkupString)M018_zoneblanc6.Localized);
					}));
					zone.CloseComponent();
					zone.AddMarkupContent(42, "              \r\n           ");
					// This last markup is added after the B block and before the ol closes, so it
					// ends the numbered list.
					zone.AddContent(43, (MarkupString)M018_zoneblanc7.Localized);
					zone.CloseElement();
				}));
				contenu.CloseComponent();
				contenu.AddMarkupContent(44, "\r\n\r\n    ");
				contenu.OpenComponent<Precision>(45);
				contenu.AddComponentParameter(46, "Type", Precision.TypePrecision.Oeil);
				contenu.CloseComponent();
				contenu.AddMarkupContent(47, "\r\n    ");
				contenu.OpenComponent<Precision>(48);
				contenu.AddComponentParameter(49, "Type", Precision.TypePrecision.ServicesPrehospitaliers);
				contenu.CloseComponent();
				contenu.AddMarkupContent(50, "\r\n    \r\n    ");
				// The modal gets only its Type and is placed last inside ZoneContenu, after the
				// two precision notes.
				contenu.OpenComponent<Modale>(51);
				contenu.AddComponentParameter(52, "Type", Modale.TypeModale.ABC);
				contenu.CloseComponent();
			}));
			builder.CloseComponent();
		}
		#endregion
	}
}
