/*
 * Renders a fixed instruction page built entirely from localized resource strings. The constructor
 * stores one deferred lookup per text. BuildRenderTree reads each lookup's Localized value, which
 * reaches the injected resource manager only then. The content zone holds, in order: a bracketed
 * note, a yellow box with a heading title, the intervention heading, a numbered list starting at
 * 8, a worded note, an untitled yellow box and the closing EnAttendantSecours component. Compared
 * with TR043, this page adds the titled box and the worded note. No state is kept between renders.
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

[Route("/TR044_IncRespASBrulChimFin")]
public class TR044_IncRespASBrulChimFin : ComponentBase
{
	public LocalizedString TR044_titre { get; }
	public LocalizedString TR044_precision1 { get; }
	public LocalizedString TR044_soustitre { get; }
	public LocalizedString TR044_boiteJauneTitre { get; }
	public LocalizedString TR044_boiteJaune1Contenu { get; }
	public LocalizedString TR044_fondBlancContenu { get; }
	public LocalizedString TR044_precisionMot { get; }
	public LocalizedString TR044_precision2 { get; }
	public LocalizedString TR044_boiteJaune2Contenu { get; }

	public TR044_IncRespASBrulChimFin()
	{
		// Lookups are wrapped in lambdas because the [Inject] properties are set only after
		// construction. A key without text gives null, which ?? turns into "".
		TR044_titre = new LocalizedString(() => _resourceManager["Commun-trau-IncRespire"] ?? "");
		TR044_precision1 = new LocalizedString(() => _resourceManager["TR044_IncRespASBrulChimFin-precision1"] ?? "");
		TR044_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
		// The Commun_BrulChimFin keys for the title, content and second note are shared resource
		// entries, so editing them affects any page that uses them.
		TR044_boiteJauneTitre = new LocalizedString(() => _resourceManager["Commun_BrulChimFin-boitejaune-titre"] ?? "");
		TR044_boiteJaune1Contenu = new LocalizedString(() => _resourceManager["Commun_BrulChimFin-boitejaune-contenu"] ?? "");
		TR044_fondBlancContenu = new LocalizedString(() => _resourceManager["TR044_IncRespASBrulChimFin-fondblanc-contenu"] ?? "");
		TR044_precisionMot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
		TR044_precision2 = new LocalizedString(() => _resourceManager["Commun_BrulChimFin-precision2"] ?? "");
		TR044_boiteJaune2Contenu = new LocalizedString(() => _resourceManager["Commun_IncRespASBrul-boitejaune-demeurer-pres"] ?? "");
	}

	/// <summary>
	/// Sequence numbers 0 to 37 rise through the nested fragments. Each must stay fixed for its
	/// place in the code so that Blazor's diff matches frames between renders.
	/// </summary>
	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		builder.OpenComponent<TitrePage>(0);
		builder.AddComponentParameter(1, "nomPage", "TR044_IncRespASBrulThermFin // b110");
		builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
			titre.AddContent(3, (MarkupString)TR044_titre.Localized)));
		builder.CloseComponent();
		builder.AddMarkupContent(4, "\r\n\r\n");

		builder.OpenComponent<ZoneContenu>(5);
		builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
		{
			contenu.OpenComponent<Precision>(7);
			contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
			contenu.AddComponentParameter(9, "Texte", TR044_precision1.Localized);
			contenu.CloseComponent();
			contenu.AddMarkupContent(10, "\r\n\r\n    ");

			// The H2 type comes with a Titre parameter, whereas the SansTitre box further down
			// gets no title and only child content.
			contenu.OpenComponent<BoiteJaune>(11);
			contenu.AddComponentParameter(12, "Type", BoiteJaune.TypeBoiteJaune.H2);
			contenu.AddComponentParameter(13, "Titre", TR044_boiteJauneTitre.Localized);
			// The MarkupString cast lets the resource text render as HTML instead of escaped text.
			contenu.AddAttribute(14, "ChildContent", (RenderFragment)(boite =>
				boite.AddContent(15, (MarkupString)TR044_boiteJaune1Contenu.Localized)));
			contenu.CloseComponent();
			contenu.AddMarkupContent(16, "\r\n\r\n    ");

			contenu.OpenElement(17, "h2");
			contenu.AddAttribute(18, "class", "app-fs-4");
			contenu.AddContent(19, (MarkupString)TR044_soustitre.Localized);
			contenu.CloseElement();
			contenu.AddMarkupContent(20, "\r\n\r\n    ");

			contenu.OpenComponent<ZoneFondBlanc>(21);
			contenu.AddAttribute(22, "ChildContent", (RenderFragment)(fond =>
			{
				fond.OpenElement(23, "ol");
				// Numbering begins at 8, so the first li item in the resource text, if it has any,
				// is shown as 8.
				fond.AddAttribute(24, "start", "8");
				fond.AddContent(25, (MarkupString)TR044_fondBlancContenu.Localized);
				fond.CloseElement();
			}));
			contenu.CloseComponent();
			contenu.AddMarkupContent(26, "\r\n\r\n    ");

			contenu.OpenComponent<Precision>(27);
			// Mot-type notes take both a label word (the shared Commun-note text) and a body. The
			// Crochet note at the top receives only Texte.
			contenu.AddComponentParameter(28, "Type", Precision.TypePrecision.Mot);
			contenu.AddComponentParameter(29, "Mot", TR044_precisionMot.Localized);
			contenu.AddComponentParameter(30, "Texte", TR044_precision2.Localized);
			contenu.CloseComponent();
			contenu.AddMarkupContent(31, "\r\n\r\n    ");

			contenu.OpenComponent<BoiteJaune>(32);
			contenu.AddComponentParameter(33, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
			contenu.AddAttribute(34, "ChildContent", (RenderFragment)(boite =>
				boite.AddContent(35, (MarkupString)TR044_boiteJaune2Contenu.Localized)));
			contenu.CloseComponent();
			contenu.AddMarkupContent(36, "\r\n\r\n    ");

			// Takes no parameters and closes the content zone, as on the other two pages.
			contenu.OpenComponent<EnAttendantSecours>(37);
			contenu.CloseComponent();
		}));
		builder.CloseComponent();
	}

	[Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = null!;
	[Inject] private IJSRuntime JSRuntime { get; set; } = null!;
	[Inject] private DBContext _context { get; set; } = null!;
	/// <summary>
	/// The only injected service read here, through the constructor's lambdas.
	/// </summary>
	[Inject] private ILocalizationResourceManager _resourceManager { get; set; } = null!;
	[Inject] private NavigationManager _navigationManager { get; set; } = null!;
}
