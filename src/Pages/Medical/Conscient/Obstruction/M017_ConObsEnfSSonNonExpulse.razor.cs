/*
 * Defines the routed Blazor page for M017. The page shows a title, a bracketed precision note, an
 * intervention heading and a numbered list of steps starting at 8. It ends with one green
 * navigation button and two precision notes that are given only a type. All visible text comes
 * from resource keys, which are looked up through lazily evaluated LocalizedString wrappers each
 * time the render tree is built. The button leads to M018 with the value 9, which M018 uses as the
 * first number of its own list.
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
	/// This is the only route for the page, and it takes no segments, so any extra path segment
	/// will not match it.
	/// </summary>
	[Route("/M017_ConObsEnfSSonNonExpulse")]
	public class M017_ConObsEnfSSonNonExpulse : ComponentBase
	{
		#region Initialisation

		[Inject]
		IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

		[Inject]
		private IJSRuntime JSRuntime { get; set; }

		[Inject]
		private DBContext _context { get; set; }

		/// <summary>
		/// The framework sets this after the constructor has run, so code can only use it inside
		/// deferred lambdas or during rendering.
		/// </summary>
		[Inject]
		private ILocalizationResourceManager _resourceManager { get; set; }

		[Inject]
		private NavigationManager _navigationManager { get; set; }


		public LocalizedString M017_titre { get; }
		public LocalizedString M017_precision { get; }
		public LocalizedString M017_soustitre { get; }
		public LocalizedString M017_zoneblanc { get; }
		public LocalizedString M017_soustitre2 { get; }
		public LocalizedString M017_navbouton { get; }

		/// <summary>
		/// Each property wraps a lambda instead of a string, so the resource manager is read when
		/// Localized is called during rendering and not here, where the injected property is still
		/// null. A key that resolves to null becomes an empty string.
		/// </summary>
		public M017_ConObsEnfSSonNonExpulse()
		{
			M017_titre = new LocalizedString(() => _resourceManager["Commun_ConObsCorpsNonExpulse-titre"] ?? "");
			M017_precision = new LocalizedString(() => _resourceManager["Commun_ConObsCorpsNonExpulse-precision"] ?? "");
			M017_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
			M017_zoneblanc = new LocalizedString(() => _resourceManager["M017_ConObsEnfSSonNonExpulse-zoneblanc-contenu"] ?? "");
			M017_soustitre2 = new LocalizedString(() => _resourceManager["M017_ConObsEnfSSonNonExpulse-soustitre2"] ?? "");
			M017_navbouton = new LocalizedString(() => _resourceManager["M017_ConObsEnfSSonNonExpulse-navbouton"] ?? "");
		}
		#endregion

		#region Affichage

		/// <summary>
		/// The sequence numbers are fixed literals that increase through the method, and Blazor
		/// diffs successive renders by them. A new node needs its own number, and existing numbers
		/// must not be reused or reordered.
		/// </summary>
		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenComponent<TitrePage>(0);
			// The page name is passed as a fixed literal and is not localized.
			builder.AddComponentParameter(1, "nomPage", "M017_ConObsEnfSSonNonExpulse // b33");
			builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
			{
				// The MarkupString cast inserts the resource text as raw HTML instead of encoded
				// text, so the translations can carry their own tags.
				titre.AddContent(3, (MarkupString)M017_titre.Localized);
			}));
			builder.CloseComponent();
			builder.AddMarkupContent(4, "\r\n\r\n");
			builder.OpenComponent<ZoneContenu>(5);
			builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
			{
				contenu.OpenComponent<Precision>(7);
				contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
				contenu.AddComponentParameter(9, "Texte", M017_precision.Localized);
				contenu.CloseComponent();
				contenu.AddMarkupContent(10, "\r\n\r\n    ");
				contenu.OpenElement(11, "h2");
				contenu.AddAttribute(12, "class", "app-fs-4");
				contenu.AddContent(13, (MarkupString)M017_soustitre.Localized);
				contenu.CloseElement();
				contenu.AddMarkupContent(14, "\r\n\r\n    ");
				contenu.OpenComponent<ZoneFondBlanc>(15);
				contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
				{
					zone.OpenElement(17, "ol");
					// The start value is a string, so the first list item the resource supplies is
					// numbered 8, the next 9, and so on.
					zone.AddAttribute(18, "start", "8");
					// The list items themselves come from the resource markup, which is why it
					// goes inside the ol without any li elements built here.
					zone.AddContent(19, (MarkupString)M017_zoneblanc.Localized);
					zone.CloseElement();
				}));
				contenu.CloseComponent();
				contenu.AddMarkupContent(20, "\r\n\r\n    ");
				contenu.OpenComponent<NavBoutonBloc>(21);
				contenu.AddComponentParameter(22, "Titre", M017_soustitre2.Localized);
				contenu.AddComponentParameter(23, "Type", NavBoutonBloc.TypeNavBoutonBloc.Base);
				contenu.AddComponentParameter(24, "Id", "nbb1");
				contenu.AddAttribute(25, "ChildContent", (RenderFragment)(bloc =>
				{
					bloc.OpenComponent<NavBouton>(26);
					bloc.AddComponentParameter(27, "Type", NavBouton.TypeNavBouton.Vert);
					// This relative link matches M018's integer route, binding num to 9, which
					// M018 then uses as the start of its numbered list.
					bloc.AddComponentParameter(28, "Href", "M018_ConObsEnfInconscientFin/9");
					bloc.AddAttribute(29, "ChildContent", (RenderFragment)(bouton =>
					{
						bouton.AddContent(30, (MarkupString)M017_navbouton.Localized);
					}));
					bloc.CloseComponent();
				}));
				contenu.CloseComponent();
				contenu.AddMarkupContent(31, "\r\n\r\n    ");
				// These two Precision components get a Type but no Texte, unlike the one at the
				// top of the content zone.
				contenu.OpenComponent<Precision>(32);
				contenu.AddComponentParameter(33, "Type", Precision.TypePrecision.Oeil);
				contenu.CloseComponent();
				contenu.AddMarkupContent(34, "\r\n    ");
				contenu.OpenComponent<Precision>(35);
				contenu.AddComponentParameter(36, "Type", Precision.TypePrecision.ServicesPrehospitaliers);
				contenu.CloseComponent();
			}));
			builder.CloseComponent();
		}
		#endregion
	}
}
