/*
 * Defines the routed Blazor page for M019. It shows localized instructions as a numbered list
 * starting at 5, then a two-line question with two answers. The first answer, read from the shared
 * Commun-oui key, links to M020_ConObsBbSon. The second, read from Commun-non, links to
 * M021_ConObsBbSansSon. As on the sibling pages, each string is looked up lazily through the
 * resource manager when the render tree is built.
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
	/// This route takes no parameter, so the list start cannot be set from the URL, unlike M018.
	/// </summary>
	[Route("/M019_ConObsBebe")]
	public class M019_ConObsBebe : ComponentBase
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


		public LocalizedString M019_titre { get; }
		public LocalizedString M019_precision { get; }
		public LocalizedString M019_soustitre { get; }
		public LocalizedString M019_zoneblanc { get; }
		public LocalizedString M019_question1 { get; }
		public LocalizedString M019_question2 { get; }
		public LocalizedString M019_navreponse1 { get; }
		public LocalizedString M019_navreponse2 { get; }

		/// <summary>
		/// Each lambda defers the lookup until rendering, when the injected resource manager is
		/// set. The two answer labels use shared keys, so they read the same as on every other page
		/// that uses those keys.
		/// </summary>
		public M019_ConObsBebe()
		{
			M019_titre = new LocalizedString(() => _resourceManager["M019_ConObsBebe-titre"] ?? "");
			M019_precision = new LocalizedString(() => _resourceManager["M019_ConObsBebe-precision"] ?? "");
			M019_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
			M019_zoneblanc = new LocalizedString(() => _resourceManager["M019_ConObsBebe-zoneblanc-contenu"] ?? "");
			M019_question1 = new LocalizedString(() => _resourceManager["M019_ConObsBebe-question1"] ?? "");
			M019_question2 = new LocalizedString(() => _resourceManager["M019_ConObsBebe-question2"] ?? "");
			M019_navreponse1 = new LocalizedString(() => _resourceManager["Commun-oui"] ?? "");
			M019_navreponse2 = new LocalizedString(() => _resourceManager["Commun-non"] ?? "");
		}
		#endregion

		#region Affichage

		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenComponent<TitrePage>(0);
			builder.AddComponentParameter(1, "nomPage", "M019_ConObsBebe // b36");
			builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
			{
				titre.AddContent(3, (MarkupString)M019_titre.Localized);
			}));
			builder.CloseComponent();
			builder.AddMarkupContent(4, "\r\n\r\n");
			builder.OpenComponent<ZoneContenu>(5);
			builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
			{
				contenu.OpenComponent<Precision>(7);
				contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
				contenu.AddComponentParameter(9, "Texte", M019_precision.Localized);
				contenu.CloseComponent();
				contenu.AddMarkupContent(10, "\r\n\r\n    ");
				contenu.OpenElement(11, "h2");
				contenu.AddAttribute(12, "class", "app-fs-4");
				contenu.AddContent(13, (MarkupString)M019_soustitre.Localized);
				contenu.CloseElement();
				contenu.AddMarkupContent(14, "\r\n\r\n    ");
				contenu.OpenComponent<ZoneFondBlanc>(15);
				contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
				{
					zone.OpenElement(17, "ol");
					// The list start is fixed at 5, so the first item in the resource markup is
					// numbered 5.
					zone.AddAttribute(18, "start", "5");
					zone.AddContent(19, (MarkupString)M019_zoneblanc.Localized);
					zone.CloseElement();
				}));
				contenu.CloseComponent();
				contenu.AddMarkupContent(20, "\r\n\r\n    ");
				// The question is split across two parameters, one for each resource line, and the
				// DeuxLignes type is passed alongside them. AvecPrecisionContinuer is set to true.
				contenu.OpenComponent<NavReponseBloc>(21);
				contenu.AddComponentParameter(22, "Type", NavReponseBloc.TypeNavReponseBloc.DeuxLignes);
				contenu.AddComponentParameter(23, "QuestionLigne1", M019_question1.Localized);
				contenu.AddComponentParameter(24, "QuestionLigne2", M019_question2.Localized);
				contenu.AddComponentParameter(25, "AvecPrecisionContinuer", true);
				contenu.AddAttribute(26, "ChildContent", (RenderFragment)(reponses =>
				{
					// The answers render in this order. The first carries the Commun-oui label and
					// M020, the second carries Commun-non and M021, so swapping an Href swaps
					// where each answer leads.
					reponses.OpenComponent<NavReponse>(27);
					reponses.AddComponentParameter(28, "Type", NavReponse.TypeNavReponse.Base);
					reponses.AddComponentParameter(29, "Texte", M019_navreponse1.Localized);
					// These are relative paths with no parameter segment, so they must match a
					// parameterless route on the target pages.
					reponses.AddComponentParameter(30, "Href", "M020_ConObsBbSon");
					reponses.CloseComponent();
					reponses.AddMarkupContent(31, "\r\n            ");
					reponses.OpenComponent<NavReponse>(32);
					reponses.AddComponentParameter(33, "Type", NavReponse.TypeNavReponse.Base);
					reponses.AddComponentParameter(34, "Texte", M019_navreponse2.Localized);
					reponses.AddComponentParameter(35, "Href", "M021_ConObsBbSansSon");
					reponses.CloseComponent();
				}));
				contenu.CloseComponent();
			}));
			builder.CloseComponent();
		}
		#endregion
	}
}
