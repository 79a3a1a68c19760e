/*
 * Routable Blazor page at "/TR033_ConASBrulChimFin". Under a TitrePage header, its ZoneContenu
 * renders a bracket-style Precision note, then a BoiteJaune box with a title and body, an h2
 * subheading, a ZoneFondBlanc with an ordered list starting at 7, a Precision note marked with a
 * literal asterisk, and an EnAttendantSecours block. Seven LocalizedString properties, set in the
 * constructor as lambdas over the injected ILocalizationResourceManager, supply all the text
 * except that asterisk. Content is inserted as MarkupString, so resource values render as HTML.
 */
#pragma warning disable CS1591
#pragma warning disable BL0005
#pragma warning disable BL0006
#pragma warning disable BL0007
using LocalizationResourceManager.Maui;
namespace Secourisme.Components.Pages.Traumatique.Conscient.AppSec
{
	[global::Microsoft.AspNetCore.Components.RouteAttribute("/TR033_ConASBrulChimFin")]
	public partial class TR033_ConASBrulChimFin : global::Microsoft.AspNetCore.Components.ComponentBase
	{
		#pragma warning disable 1998
		/// <summary>
		/// Frames are emitted top to bottom, with literal sequence numbers from 0 to 32. The
		/// BoiteJaune block occupies 11 to 15, which pushes the later frames to higher numbers than
		/// on the sibling pages. Each number only has to be unique within this method.
		/// </summary>
		protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
		{
			__builder.OpenComponent<global::Secourisme.Components.Layout.TitrePage>(0);
			__builder.AddComponentParameter(1, "nomPage", "TR033_ConASBrulChimFin // b89");
			__builder.AddAttribute(2, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
#nullable restore
#line 1 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR033_ConASBrulChimFin.razor"
__builder2.AddContent(3, (Microsoft.AspNetCore.Components.MarkupString)TR033_titre.Localized);

#line default
#line hidden
#nullable disable
			}
			));
			__builder.CloseComponent();
			__builder.AddMarkupContent(4, "\r\n\r\n");
			__builder.OpenComponent<global::Secourisme.Components.Layout.ZoneContenu>(5);
			__builder.AddAttribute(6, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
				// This is the first Precision, in Crochet mode with only Texte. Its key
				// "TR033_ConASBrulChimFin-precision" has no trailing 1, even though the property
				// is named precision1.
				__builder2.OpenComponent<global::Secourisme.Components.Composants.Precision>(7);
				__builder2.AddComponentParameter(8, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Secourisme.Components.Composants.Precision.TypePrecision>(global::Secourisme.Components.Composants.Precision.TypePrecision.Crochet));
				__builder2.AddComponentParameter(9, "Texte", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(
#nullable restore
#line 2 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR033_ConASBrulChimFin.razor"
                                                                                                               TR033_precision1.Localized

#line default
#line hidden
#nullable disable
				));
				__builder2.CloseComponent();
				__builder2.AddMarkupContent(10, "\r\n\r\n    ");
				// BoiteJaune takes three things: a Type, set to H2 here, a Titre string, and a
				// ChildContent fragment for its body. The title and body come from two separate
				// resource keys.
				__builder2.OpenComponent<global::Secourisme.Components.Composants.BoiteJaune>(11);
				__builder2.AddComponentParameter(12, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Secourisme.Components.Composants.BoiteJaune.TypeBoiteJaune>(global::Secourisme.Components.Composants.BoiteJaune.TypeBoiteJaune.H2));
				__builder2.AddComponentParameter(13, "Titre", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(
#nullable restore
#line 4 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR033_ConASBrulChimFin.razor"
                                                                                                                            TR033_boiteJauneTitre.Localized

#line default
#line hidden
#nullable disable
				));
				// This fragment runs when BoiteJaune renders its child content. The body is cast
				// to MarkupString, so any HTML in the resource value renders as elements inside
				// the box.
				__builder2.AddAttribute(14, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
					__builder3.AddContent(15, (Microsoft.AspNetCore.Components.MarkupString)TR033_boiteJaune1Contenu.Localized);
				}
				));
				__builder2.CloseComponent();
				__builder2.AddMarkupContent(16, "\r\n\r\n    ");
				__builder2.OpenElement(17, "h2");
				__builder2.AddAttribute(18, "class", "app-fs-4");
#nullable restore
#line 6 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR033_ConASBrulChimFin.razor"
                // The subheading comes from the shared key "Commun-intervention", the same key the
                // other three pages use.
                __builder2.AddContent(19, (Microsoft.AspNetCore.Components.MarkupString)TR033_soustitre.Localized);

#line default
#line hidden
#nullable disable
				__builder2.CloseElement();
				__builder2.AddMarkupContent(20, "\r\n\r\n    ");
				__builder2.OpenComponent<global::Secourisme.Components.Layout.ZoneFondBlanc>(21);
				__builder2.AddAttribute(22, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
					__builder3.OpenElement(23, "ol");
					// The browser numbers the first li in the resource markup 7. For example, four
					// items would read 7 through 10.
					__builder3.AddAttribute(24, "start", "7");
#nullable restore
#line 8 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR033_ConASBrulChimFin.razor"
					// The whole list body is one resource string, read from a key shared under the
					// "Commun_BrulChimFin" prefix.
					__builder3.AddContent(25, (Microsoft.AspNetCore.Components.MarkupString)TR033_fondBlancContenu.Localized);

#line default
#line hidden
#nullable disable
					__builder3.CloseElement();
				}
				));
				__builder2.CloseComponent();
				__builder2.AddMarkupContent(26, "\r\n\r\n    ");
				// In Mot mode, Precision is given both a Mot and a Texte. Here Mot is the literal
				// "*" rather than a localized word, so it looks the same in every language.
				__builder2.OpenComponent<global::Secourisme.Components.Composants.Precision>(27);
				__builder2.AddComponentParameter(28, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Secourisme.Components.Composants.Precision.TypePrecision>(global::Secourisme.Components.Composants.Precision.TypePrecision.Mot));
				__builder2.AddComponentParameter(29, "Mot", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(
#nullable restore
#line 10 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR033_ConASBrulChimFin.razor"
                                                         "*"

#line default
#line hidden
#nullable disable
				));
				// The text comes from "Commun_BrulChimFin-precision2". If the lookup returns null,
				// it becomes an empty string.
				__builder2.AddComponentParameter(30, "Texte", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(
#nullable restore
#line 10 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR033_ConASBrulChimFin.razor"
                                                                  TR033_precision2.Localized

#line default
#line hidden
#nullable disable
				));
				__builder2.CloseComponent();
				__builder2.AddMarkupContent(31, "\r\n\r\n    ");
				// EnAttendantSecours closes the content zone and takes no parameters.
				__builder2.OpenComponent<global::Secourisme.Components.Composants.EnAttendantSecours>(32);
				__builder2.CloseComponent();
			}
			));
			__builder.CloseComponent();
		}
		#pragma warning restore 1998
#nullable restore
#line 22 "B:\Dev\Microsoft_Visual_Studio\Secourisme_MAUI_V3\Secourisme\Components\Pages\Traumatique\Conscient\AppSec\TR033_ConASBrulChimFin.razor"
       
    public LocalizedString TR033_titre { get; }
    public LocalizedString TR033_precision1 { get; }
    public LocalizedString TR033_boiteJauneTitre { get; }
    public LocalizedString TR033_boiteJaune1Contenu { get; }
    public LocalizedString TR033_soustitre { get; } //Intervention
    public LocalizedString TR033_fondBlancContenu { get; }
    public LocalizedString TR033_precision2 { get; }

    /// <summary>
    /// Each assignment stores a lambda, so no resource lookup runs during construction. Injected
    /// properties are not set until after the constructor returns.
    /// </summary>
    public TR033_ConASBrulChimFin()
    {
        TR033_titre = new(() => _resourceManager["Commun-trau-con"] ?? "");
        TR033_precision1 = new(() => _resourceManager["TR033_ConASBrulChimFin-precision"] ?? "");
        // The title and body of the yellow box read two different keys with the same prefix.
        // Renaming either key means updating both the resource and this line.
        TR033_boiteJauneTitre = new(() => _resourceManager["Commun_BrulChimFin-boitejaune-titre"] ?? "");
        TR033_boiteJaune1Contenu = new(() => _resourceManager["Commun_BrulChimFin-boitejaune-contenu"] ?? "");
        TR033_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");
        TR033_fondBlancContenu = new(() => _resourceManager["Commun_BrulChimFin-fondblanc-contenu"] ?? "");
        // A null lookup here becomes an empty string, so Precision always receives a string for
        // Texte.
        TR033_precision2 = new(() => _resourceManager["Commun_BrulChimFin-precision2"] ?? "");
    }

#line default
#line hidden
#pragma warning restore 1591
    [global::Microsoft.AspNetCore.Components.InjectAttribute] private global::Microsoft.Extensions.Localization.IStringLocalizer<global::Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; } = default!;
    [global::Microsoft.AspNetCore.Components.InjectAttribute] private global::Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; } = default!;
    [global::Microsoft.AspNetCore.Components.InjectAttribute] private global::Secourisme.Data.DBContext _context { get; set; } = default!;
    /// <summary>
    /// This is the service every lambda in the constructor queries. Blazor assigns it after
    /// construction, before the first render.
    /// </summary>
    [global::Microsoft.AspNetCore.Components.InjectAttribute] private global::LocalizationResourceManager.Maui.ILocalizationResourceManager _resourceManager { get; set; } = default!;
    [global::Microsoft.AspNetCore.Components.InjectAttribute] private global::Microsoft.AspNetCore.Components.NavigationManager _navigationManager { get; set; } = default!;
	}
}
#pragma warning restore 1591
