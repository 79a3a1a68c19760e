/*
 * Routable Blazor page at "/TR034_ConASBrulElectFin". It renders a TitrePage header and a
 * ZoneContenu holding a bracket-style Precision note, an h2 subheading, a ZoneFondBlanc with an
 * ordered list starting at 7, and an EnAttendantSecours block. Four LocalizedString properties
 * supply the text by looking up resource keys through the injected ILocalizationResourceManager
 * inside lambdas, so the lookups wait until that service has been assigned. The text goes in as
 * MarkupString and renders as HTML.
 */
#pragma warning disable CS1591
#pragma warning disable BL0005
#pragma warning disable BL0006
#pragma warning disable BL0007
using LocalizationResourceManager.Maui;
namespace Secourisme.Components.Pages.Traumatique.Conscient.AppSec
{
	[global::Microsoft.AspNetCore.Components.RouteAttribute("/TR034_ConASBrulElectFin")]
	public partial class TR034_ConASBrulElectFin : global::Microsoft.AspNetCore.Components.ComponentBase
	{
		#pragma warning disable 1998
		/// <summary>
		/// Frames are emitted in order, with literal sequence numbers from 0 to 21 that are unique
		/// within this method. Open and Close calls must stay paired so each child lands in the
		/// right parent.
		/// </summary>
		protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
		{
			__builder.OpenComponent<global::Secourisme.Components.Layout.TitrePage>(0);
			// TitrePage receives this string exactly as written.
			__builder.AddComponentParameter(1, "nomPage", "TR034_ConASBrulElectFin // b90");
			__builder.AddAttribute(2, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
#nullable restore
#line 1 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR034_ConASBrulElectFin.razor"
__builder2.AddContent(3, (Microsoft.AspNetCore.Components.MarkupString)TR034_titre.Localized);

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
				// This is the only Precision on this page. It is in Crochet mode, and its Texte
				// comes from a key specific to this page.
				__builder2.AddComponentParameter(8, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Secourisme.Components.Composants.Precision.TypePrecision>(global::Secourisme.Components.Composants.Precision.TypePrecision.Crochet));
				__builder2.AddComponentParameter(9, "Texte", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(
#nullable restore
#line 2 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR034_ConASBrulElectFin.razor"
                                                                                                               TR034_precision.Localized

#line default
#line hidden
#nullable disable
				));
				__builder2.CloseComponent();
				__builder2.AddMarkupContent(10, "\r\n\r\n    ");
				__builder2.OpenElement(11, "h2");
				__builder2.AddAttribute(12, "class", "app-fs-4");
#nullable restore
#line 4 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR034_ConASBrulElectFin.razor"
                __builder2.AddContent(13, (Microsoft.AspNetCore.Components.MarkupString)TR034_soustitre.Localized);

#line default
#line hidden
#nullable disable
				__builder2.CloseElement();
				__builder2.AddMarkupContent(14, "\r\n\r\n    ");
				__builder2.OpenComponent<global::Secourisme.Components.Layout.ZoneFondBlanc>(15);
				__builder2.AddAttribute(16, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
					__builder3.OpenElement(17, "ol");
					// Numbering starts at 7, so the first li supplied by the resource is shown as
					// 7.
					__builder3.AddAttribute(18, "start", "7");
#nullable restore
#line 6 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR034_ConASBrulElectFin.razor"
					// The list items come as HTML from one resource string under the
					// "Commun-BrulElecFin" key, and the MarkupString cast lets them render as li
					// elements.
					__builder3.AddContent(19, (Microsoft.AspNetCore.Components.MarkupString)TR034_fondBlancContenu.Localized);

#line default
#line hidden
#nullable disable
					__builder3.CloseElement();
				}
				));
				__builder2.CloseComponent();
				__builder2.AddMarkupContent(20, "\r\n\r\n    ");
				// EnAttendantSecours comes straight after the list, with no parameters.
				__builder2.OpenComponent<global::Secourisme.Components.Composants.EnAttendantSecours>(21);
				__builder2.CloseComponent();
			}
			));
			__builder.CloseComponent();
		}
		#pragma warning restore 1998
#nullable restore
#line 17 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR034_ConASBrulElectFin.razor"
       
    public LocalizedString TR034_titre { get; }
    public LocalizedString TR034_precision { get; }
    public LocalizedString TR034_soustitre { get; } //Intervention
    public LocalizedString TR034_fondBlancContenu { get; }

    /// <summary>
    /// The lambdas are only stored here. Reading _resourceManager during construction would happen
    /// before Blazor has injected it.
    /// </summary>
    public TR034_ConASBrulElectFin()
    {
        // The title and subheading reuse the shared keys "Commun-trau-con" and
        // "Commun-intervention". A null result becomes an empty string.
        TR034_titre = new(() => _resourceManager["Commun-trau-con"] ?? "");
        TR034_precision = new(() => _resourceManager["TR034_ConASBrulElectFin-precision"] ?? "");
        TR034_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");
        // Keys match only by their exact text, so this entry must exist under
        // "Commun-BrulElecFin-fondblanc-contenu" in the resources.
        TR034_fondBlancContenu = new(() => _resourceManager["Commun-BrulElecFin-fondblanc-contenu"] ?? "");
    }

#line default
#line hidden
#pragma warning restore 1591
    [global::Microsoft.AspNetCore.Components.InjectAttribute] private global::Microsoft.Extensions.Localization.IStringLocalizer<global::Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; } = default!;
    [global::Microsoft.AspNetCore.Components.InjectAttribute] private global::Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; } = default!;
    [global::Microsoft.AspNetCore.Components.InjectAttribute] private global::Secourisme.Data.DBContext _context { get; set; } = default!;
    /// <summary>
    /// Blazor injects this after construction. Every LocalizedString lambda above depends on it
    /// being set by the time the page renders.
    /// </summary>
    [global::Microsoft.AspNetCore.Components.InjectAttribute] private global::LocalizationResourceManager.Maui.ILocalizationResourceManager _resourceManager { get; set; } = default!;
    [global::Microsoft.AspNetCore.Components.InjectAttribute] private global::Microsoft.AspNetCore.Components.NavigationManager _navigationManager { get; set; } = default!;
	}
}
#pragma warning restore 1591
