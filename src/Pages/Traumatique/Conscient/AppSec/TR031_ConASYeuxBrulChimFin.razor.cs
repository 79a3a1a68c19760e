/*
 * Routable Blazor page at "/TR031_ConASYeuxBrulChimFin" that draws a fixed layout: a TitrePage
 * header, then a ZoneContenu holding a bracket-style Precision note, an h2 subheading, a
 * ZoneFondBlanc with an ordered list that starts at 6, a second Precision note labelled by a word,
 * and an EnAttendantSecours block. Every piece of text comes from the injected
 * ILocalizationResourceManager through LocalizedString properties set up in the constructor. Each
 * one wraps a lambda around a resource key, so the lookup waits until the text is read while
 * rendering. The text is cast to MarkupString, so resource values go into the page as raw HTML.
 */
#pragma warning disable CS1591
#pragma warning disable BL0005
#pragma warning disable BL0006
#pragma warning disable BL0007
using LocalizationResourceManager.Maui;
namespace Secourisme.Components.Pages.Traumatique.Conscient.AppSec
{
	[global::Microsoft.AspNetCore.Components.RouteAttribute("/TR031_ConASYeuxBrulChimFin")]
	public partial class TR031_ConASYeuxBrulChimFin : global::Microsoft.AspNetCore.Components.ComponentBase
	{
		#pragma warning disable 1998
		/// <summary>
		/// Blazor calls this on every render. It emits frames in the order shown, and each Open
		/// call must be matched by its Close. The sequence numbers run from 0 to 26 as literal
		/// constants, unique within the method. The diffing step uses them to match frames between
		/// renders, so each one should stay tied to its position and never be computed.
		/// </summary>
		protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
		{
			__builder.OpenComponent<global::Secourisme.Components.Layout.TitrePage>(0);
			// The value is passed to TitrePage exactly as written, including the text after the
			// slashes.
			__builder.AddComponentParameter(1, "nomPage", "TR031_ConASYeuxBrulChimFin // b86");
			// This fragment runs when TitrePage renders its ChildContent, not when this line runs.
			// It draws the title from the key "Commun-trau-con", which TR032, TR033 and TR034 also
			// read, so editing that resource changes all four titles.
			__builder.AddAttribute(2, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
#nullable restore
#line 1 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR031_ConASYeuxBrulChimFin.razor"
// Casting to MarkupString writes the resource text as HTML. Tags inside the value become real
// elements, while a plain string would be escaped and show the tags as literal text.
__builder2.AddContent(3, (Microsoft.AspNetCore.Components.MarkupString)TR031_titre.Localized);

#line default
#line hidden
#nullable disable
			}
			));
			__builder.CloseComponent();
			__builder.AddMarkupContent(4, "\r\n\r\n");
			__builder.OpenComponent<global::Secourisme.Components.Layout.ZoneContenu>(5);
			__builder.AddAttribute(6, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
				__builder2.OpenComponent<global::Secourisme.Components.Composants.Precision>(7);
				// In Crochet mode only Texte is passed. The second Precision below uses Mot mode
				// and passes both Mot and Texte.
				__builder2.AddComponentParameter(8, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Secourisme.Components.Composants.Precision.TypePrecision>(global::Secourisme.Components.Composants.Precision.TypePrecision.Crochet));
				__builder2.AddComponentParameter(9, "Texte", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(
#nullable restore
#line 2 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR031_ConASYeuxBrulChimFin.razor"
                                                                                                                       TR031_precision1.Localized

#line default
#line hidden
#nullable disable
				));
				__builder2.CloseComponent();
				__builder2.AddMarkupContent(10, "\r\n\r\n    ");
				__builder2.OpenElement(11, "h2");
				__builder2.AddAttribute(12, "class", "app-fs-4");
#nullable restore
#line 4 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR031_ConASYeuxBrulChimFin.razor"
                // The subheading key "Commun-intervention" is shared with the other three pages,
                // so its text is the same on each of them.
                __builder2.AddContent(13, (Microsoft.AspNetCore.Components.MarkupString)TR031_soustitre.Localized);

#line default
#line hidden
#nullable disable
				__builder2.CloseElement();
				__builder2.AddMarkupContent(14, "\r\n\r\n    ");
				__builder2.OpenComponent<global::Secourisme.Components.Layout.ZoneFondBlanc>(15);
				__builder2.AddAttribute(16, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
					__builder3.OpenElement(17, "ol");
					// The HTML start attribute makes the browser number the first list item 6. For
					// example, three li elements in the resource would show as 6, 7 and 8. The
					// resource value therefore has to supply li markup.
					__builder3.AddAttribute(18, "start", "6");
#nullable restore
#line 6 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR031_ConASYeuxBrulChimFin.razor"
					// The whole body of the list is one resource string. Adding, removing or
					// rewording a step means editing the resource, not this page.
					__builder3.AddContent(19, (Microsoft.AspNetCore.Components.MarkupString)TR031_fondBlancContenu.Localized);

#line default
#line hidden
#nullable disable
					__builder3.CloseElement();
				}
				));
				__builder2.CloseComponent();
				__builder2.AddMarkupContent(20, "\r\n\r\n    ");
				__builder2.OpenComponent<global::Secourisme.Components.Composants.Precision>(21);
				// Mot mode is given the word from "Commun-note" and the text from the precision2
				// key as two separate parameters.
				__builder2.AddComponentParameter(22, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Secourisme.Components.Composants.Precision.TypePrecision>(global::Secourisme.Components.Composants.Precision.TypePrecision.Mot));
				__builder2.AddComponentParameter(23, "Mot", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(
#nullable restore
#line 8 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR031_ConASYeuxBrulChimFin.razor"
                                                         TR031_precisionMot.Localized

#line default
#line hidden
#nullable disable
				));
				__builder2.AddComponentParameter(24, "Texte", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(
#nullable restore
#line 8 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR031_ConASYeuxBrulChimFin.razor"
                                                                                         TR031_precision2.Localized

#line default
#line hidden
#nullable disable
				));
				__builder2.CloseComponent();
				__builder2.AddMarkupContent(25, "\r\n\r\n    ");
				// EnAttendantSecours is rendered with no parameters, so it looks the same on every
				// page that includes it this way.
				__builder2.OpenComponent<global::Secourisme.Components.Composants.EnAttendantSecours>(26);
				__builder2.CloseComponent();
			}
			));
			__builder.CloseComponent();
		}
		#pragma warning restore 1998
#nullable restore
#line 19 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR031_ConASYeuxBrulChimFin.razor"
       
#line default
    [global::Microsoft.AspNetCore.Components.InjectAttribute] private global::Microsoft.Extensions.Localization.IStringLocalizer<global::Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; } = default!;
    [global::Microsoft.AspNetCore.Components.InjectAttribute] private global::Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; } = default!;
    [global::Microsoft.AspNetCore.Components.InjectAttribute] private global::Secourisme.Data.DBContext _context { get; set; } = default!;
    /// <summary>
    /// Blazor sets injected properties after the constructor has run and before the first render.
    /// The lambdas built in the constructor can read _resourceManager because they only run later.
    /// </summary>
    [global::Microsoft.AspNetCore.Components.InjectAttribute] private global::LocalizationResourceManager.Maui.ILocalizationResourceManager _resourceManager { get; set; } = default!;
    [global::Microsoft.AspNetCore.Components.InjectAttribute] private global::Microsoft.AspNetCore.Components.NavigationManager _navigationManager { get; set; } = default!;
    public LocalizedString TR031_titre { get; }
    public LocalizedString TR031_precision1 { get; }
    public LocalizedString TR031_soustitre { get; } //Intervention
    
    public LocalizedString TR031_fondBlancContenu { get; }
    public LocalizedString TR031_precisionMot { get; }
    public LocalizedString TR031_precision2 { get; }
    /// <summary>
    /// Each property stores a lambda rather than a looked-up string, because _resourceManager is
    /// still unset at this point. A lookup made directly here would run before injection. Keys are
    /// matched by their exact text.
    /// </summary>
    public TR031_ConASYeuxBrulChimFin()
    {
        // If the indexer returns null, the lambda gives an empty string, so the title renders as
        // nothing instead of passing null on.
        TR031_titre = new(() => _resourceManager["Commun-trau-con"] ?? "");
        TR031_precision1 = new(() => _resourceManager["TR031_ConASYeuxBrulChimFin-precision1"] ?? "");
        TR031_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");
        // This key and the precision2 key start with "Commun_" and end in "ASYeuxBrulChimFin", so
        // they are shared resources and not specific to this page.
        TR031_fondBlancContenu = new(() => _resourceManager["Commun_ASYeuxBrulChimFin-fondblanc-contenu"] ?? "");
        TR031_precisionMot = new(() => _resourceManager["Commun-note"] ?? "");
        TR031_precision2 = new(() => _resourceManager["Commun_ASYeuxBrulChimFin-precision2"] ?? "");
    }
#line hidden
#pragma warning restore 1591
	}
}
#pragma warning restore 1591
