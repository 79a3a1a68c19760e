/*
 * Routable Blazor page at "/TR032_ConASBrulThermFin". It renders a TitrePage header and a
 * ZoneContenu holding a bracket-style Precision note, an h2 subheading, a ZoneFondBlanc with an
 * ordered list starting at 7, and an EnAttendantSecours block. Its text comes from LocalizedString
 * properties whose lambdas query the injected ILocalizationResourceManager. That service is
 * declared at the bottom of the class after the constructor, which is fine because member order
 * does not affect injection. All text is inserted as MarkupString, so it renders as raw HTML.
 */
#pragma warning disable CS1591
#pragma warning disable BL0005
#pragma warning disable BL0006
#pragma warning disable BL0007
using LocalizationResourceManager.Maui;
namespace Secourisme.Components.Pages.Traumatique.Conscient.AppSec
{
	[global::Microsoft.AspNetCore.Components.RouteAttribute("/TR032_ConASBrulThermFin")]
	public partial class TR032_ConASBrulThermFin : global::Microsoft.AspNetCore.Components.ComponentBase
	{
		#pragma warning disable 1998
		/// <summary>
		/// Frames are emitted in order, and the literal sequence numbers run from 0 to 21. Adding a
		/// new element means giving it a number that is unique within this method, so existing
		/// frames keep theirs.
		/// </summary>
		protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
		{
			__builder.OpenComponent<global::Secourisme.Components.Layout.TitrePage>(0);
			// The string is handed to TitrePage exactly as written.
			__builder.AddComponentParameter(1, "nomPage", "TR032_ConASBrulThermFin // b88");
			__builder.AddAttribute(2, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
#nullable restore
#line 1 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR032_ConASBrulThermFin.razor"
__builder2.AddContent(3, (Microsoft.AspNetCore.Components.MarkupString)TR032_titre.Localized);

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
				// This Precision is in Crochet mode with a single Texte, drawn from a key specific
				// to this page.
				__builder2.AddComponentParameter(8, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Secourisme.Components.Composants.Precision.TypePrecision>(global::Secourisme.Components.Composants.Precision.TypePrecision.Crochet));
				__builder2.AddComponentParameter(9, "Texte", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(
#nullable restore
#line 2 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR032_ConASBrulThermFin.razor"
                                                                                                               TR032_precision.Localized

#line default
#line hidden
#nullable disable
				));
				__builder2.CloseComponent();
				__builder2.AddMarkupContent(10, "\r\n\r\n    ");
				__builder2.OpenElement(11, "h2");
				__builder2.AddAttribute(12, "class", "app-fs-4");
#nullable restore
#line 4 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR032_ConASBrulThermFin.razor"
                __builder2.AddContent(13, (Microsoft.AspNetCore.Components.MarkupString)TR032_soustitre.Localized);

#line default
#line hidden
#nullable disable
				__builder2.CloseElement();
				__builder2.AddMarkupContent(14, "\r\n\r\n    ");
				__builder2.OpenComponent<global::Secourisme.Components.Layout.ZoneFondBlanc>(15);
				__builder2.AddAttribute(16, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
					__builder3.OpenElement(17, "ol");
					// The list numbering starts at 7, so the first li in the resource shows as 7.
					// For example, two items would read 7 and 8.
					__builder3.AddAttribute(18, "start", "7");
#nullable restore
#line 6 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR032_ConASBrulThermFin.razor"
					// The resource value must contain li elements. Because it is cast to
					// MarkupString, its tags become real list items inside the ol.
					__builder3.AddContent(19, (Microsoft.AspNetCore.Components.MarkupString)TR032_fondBlancContenu.Localized);

#line default
#line hidden
#nullable disable
					__builder3.CloseElement();
				}
				));
				__builder2.CloseComponent();
				__builder2.AddMarkupContent(20, "\r\n\r\n    ");
				// This page has no second Precision note before EnAttendantSecours, so that block
				// follows straight after the numbered list.
				__builder2.OpenComponent<global::Secourisme.Components.Composants.EnAttendantSecours>(21);
				__builder2.CloseComponent();
			}
			));
			__builder.CloseComponent();
		}
		#pragma warning restore 1998
#nullable restore
#line 17 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR032_ConASBrulThermFin.razor"
       
    public LocalizedString TR032_titre { get; }
    public LocalizedString TR032_precision { get; }
    public LocalizedString TR032_soustitre { get; } //Intervention
    public LocalizedString TR032_fondBlancContenu { get; }

    /// <summary>
    /// The constructor only stores lambdas. None of them touches _resourceManager until it is
    /// called, which happens after Blazor has injected that property.
    /// </summary>
    public TR032_ConASBrulThermFin()
    {
        // Like the other pages, the title and subheading use the shared keys "Commun-trau-con" and
        // "Commun-intervention". A null result becomes an empty string.
        TR032_titre = new(() => _resourceManager["Commun-trau-con"] ?? "");
        TR032_precision = new(() => _resourceManager["TR032_ConASBrulThermFin-precision"] ?? "");
        TR032_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");
        // Keys are looked up by their exact text. This one starts with "Comm-" and not "Commun-",
        // so the resource entry has to carry that same spelling.
        TR032_fondBlancContenu = new(() => _resourceManager["Comm-BrulThermFin-fondblanc-contenu"] ?? "");
    }

#line default
#line hidden
#pragma warning restore 1591
    [global::Microsoft.AspNetCore.Components.InjectAttribute] private global::Microsoft.Extensions.Localization.IStringLocalizer<global::Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; } = default!;
    [global::Microsoft.AspNetCore.Components.InjectAttribute] private global::Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; } = default!;
    [global::Microsoft.AspNetCore.Components.InjectAttribute] private global::Secourisme.Data.DBContext _context { get; set; } = default!;
    /// <summary>
    /// The constructor's lambdas read this property. Injection assigns it after construction, and
    /// its position after the constructor in the class makes no difference.
    /// </summary>
    [global::Microsoft.AspNetCore.Components.InjectAttribute] private global::LocalizationResourceManager.Maui.ILocalizationResourceManager _resourceManager { get; set; } = default!;
    [global::Microsoft.AspNetCore.Components.InjectAttribute] private global::Microsoft.AspNetCore.Components.NavigationManager _navigationManager { get; set; } = default!;
	}
}
#pragma warning restore 1591
