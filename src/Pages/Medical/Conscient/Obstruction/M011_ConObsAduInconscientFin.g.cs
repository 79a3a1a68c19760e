#pragma warning disable 1591

namespace Secourisme.Components.Pages.Medical.Conscient.Obstruction
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using LocalizationResourceManager.Maui;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Forms;
    using Microsoft.AspNetCore.Components.Routing;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.AspNetCore.Components.Web.Virtualization;
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.Localization;
    using Microsoft.JSInterop;
    using Secourisme;
    using Secourisme.Data;
    using Secourisme.Resources.Languages;
    using Secourisme.Components.Composants;
    using Secourisme.Components.Layout;
    using Secourisme.Components.Pages.Medical.Conscient.Obstruction;

    [global::Microsoft.AspNetCore.Components.RouteAttribute("/M011_ConObsAduInconscientFin")]
    [global::Microsoft.AspNetCore.Components.RouteAttribute("/M011_ConObsAduInconscientFin/{num:int}")]
    public class M011_ConObsAduInconscientFin : global::Microsoft.AspNetCore.Components.ComponentBase
    {
        #pragma warning disable 1998
        protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<global::Secourisme.Components.Layout.TitrePage>(0);
            __builder.AddComponentParameter(1, "nomPage", "M011_ConObsAduInconscientFin // b15");
            __builder.AddAttribute(2, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.AddContent(3, (Microsoft.AspNetCore.Components.MarkupString)M011_titre.Localized);
            }
            ));
            __builder.CloseComponent();
            __builder.AddMarkupContent(4, "\r\n");
            __builder.OpenComponent<global::Secourisme.Components.Layout.ZoneContenu>(5);
            __builder.AddAttribute(6, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<global::Secourisme.Components.Composants.Precision>(7);
                __builder2.AddComponentParameter(8, "Type", global::Secourisme.Components.Composants.Precision.TypePrecision.Crochet);
                __builder2.AddComponentParameter(9, "Texte", M011_precision.Localized);
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(10, "\r\n    \r\n    ");
                __builder2.OpenElement(11, "h2");
                __builder2.AddAttribute(12, "class", "app-fs-4");
                __builder2.AddContent(13, (Microsoft.AspNetCore.Components.MarkupString)M011_soustitre.Localized);
                __builder2.CloseElement();
                __builder2.AddMarkupContent(14, "\r\n\r\n    ");
                __builder2.OpenComponent<global::Secourisme.Components.Layout.ZoneFondBlanc>(15);
                __builder2.AddAttribute(16, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenElement(17, "ol");
                    __builder3.AddAttribute(18, "start", num);
                    __builder3.AddContent(19, (Microsoft.AspNetCore.Components.MarkupString)M011_zoneblanc1.Localized);
                    __builder3.AddMarkupContent(20, "\r\n           ");
                    __builder3.OpenComponent<global::Secourisme.Components.Composants.Lcab>(21);
                    __builder3.AddComponentParameter(22, "Type", global::Secourisme.Components.Composants.Lcab.LcabType.L);
                    __builder3.AddAttribute(23, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.AddContent(24, (Microsoft.AspNetCore.Components.MarkupString)M011_zoneblanc2.Localized);
                    }
                    ));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(25, "\r\n            ");
                    __builder3.AddContent(26, (Microsoft.AspNetCore.Components.MarkupString)M011_zoneblanc3.Localized);
                    __builder3.AddMarkupContent(27, "\r\n            ");
                    __builder3.OpenComponent<global::Secourisme.Components.Composants.Lcab>(28);
                    __builder3.AddComponentParameter(29, "Type", global::Secourisme.Components.Composants.Lcab.LcabType.C);
                    __builder3.AddAttribute(30, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.AddContent(31, (Microsoft.AspNetCore.Components.MarkupString)M011_zoneblanc4.Localized);
                    }
                    ));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(32, "\r\n           ");
                    __builder3.OpenComponent<global::Secourisme.Components.Composants.Lcab>(33);
                    __builder3.AddComponentParameter(34, "Type", global::Secourisme.Components.Composants.Lcab.LcabType.A);
                    __builder3.AddAttribute(35, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.AddContent(36, (Microsoft.AspNetCore.Components.MarkupString)M011_zoneblanc5.Localized);
                    }
                    ));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(37, "\r\n            ");
                    __builder3.OpenComponent<global::Secourisme.Components.Composants.Lcab>(38);
                    __builder3.AddComponentParameter(39, "Type", global::Secourisme.Components.Composants.Lcab.LcabType.B);
                    __builder3.AddAttribute(40, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.AddContent(41, (Microsoft.AspNetCore.Components.MarkupString)M011_zoneblanc6.Localized);
                    }
                    ));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(42, "\r\n            ");
                    __builder3.AddContent(43, (Microsoft.AspNetCore.Components.MarkupString)M011_zoneblanc7.Localized);
                    __builder3.CloseElement();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(44, "\r\n\r\n    ");
                __builder2.OpenComponent<global::Secourisme.Components.Composants.Precision>(45);
                __builder2.AddComponentParameter(46, "Type", global::Secourisme.Components.Composants.Precision.TypePrecision.Oeil);
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(47, "\r\n    ");
                __builder2.OpenComponent<global::Secourisme.Components.Composants.Precision>(48);
                __builder2.AddComponentParameter(49, "Type", global::Secourisme.Components.Composants.Precision.TypePrecision.ServicesPrehospitaliers);
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(50, "\r\n    \r\n    ");
                __builder2.OpenComponent<global::Secourisme.Components.Composants.Modale>(51);
                __builder2.AddComponentParameter(52, "Type", global::Secourisme.Components.Composants.Modale.TypeModale.ABC);
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Components.ParameterAttribute]
        public Int32 num { get; set; }
        public global::LocalizationResourceManager.Maui.LocalizedString M011_titre { get; set; }
        public global::LocalizationResourceManager.Maui.LocalizedString M011_precision { get; set; }
        public global::LocalizationResourceManager.Maui.LocalizedString M011_soustitre { get; set; }
        public global::LocalizationResourceManager.Maui.LocalizedString M011_zoneblanc1 { get; set; }
        public global::LocalizationResourceManager.Maui.LocalizedString M011_zoneblanc2 { get; set; }
        public global::LocalizationResourceManager.Maui.LocalizedString M011_zoneblanc3 { get; set; }
        public global::LocalizationResourceManager.Maui.LocalizedString M011_zoneblanc4 { get; set; }
        public global::LocalizationResourceManager.Maui.LocalizedString M011_zoneblanc5 { get; set; }
        public global::LocalizationResourceManager.Maui.LocalizedString M011_zoneblanc6 { get; set; }
        public global::LocalizationResourceManager.Maui.LocalizedString M011_zoneblanc7 { get; set; }
        public M011_ConObsAduInconscientFin()
        {
            M011_titre = new global::LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["M011_ConObsAduInconscientFin-titre"] ?? "");
            M011_precision = new global::LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["M011_ConObsAduInconscientFin-precision"] ?? "");
            M011_soustitre = new global::LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            M011_zoneblanc1 = new global::LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["M011_ConObsAduInconscientFin-zoneblanc-contenu1"] ?? "");
            M011_zoneblanc2 = new global::LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["M011_ConObsAduInconscientFin-zoneblanc-contenu2"] ?? "");
            M011_zoneblanc3 = new global::LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["M011_ConObsAduInconscientFin-zoneblanc-contenu3"] ?? "");
            M011_zoneblanc4 = new global::LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["M011_ConObsAduInconscientFin-zoneblanc-contenu4"] ?? "");
            M011_zoneblanc5 = new global::LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["Commun_ObsIncFin-zoneblanc-contenu"] ?? "");
            M011_zoneblanc6 = new global::LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["M011_ConObsAduInconscientFin-zoneblanc-contenu6"] ?? "");
            M011_zoneblanc7 = new global::LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["M011_ConObsAduInconscientFin-zoneblanc-contenu7"] ?? "");
        }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private IJSRuntime JSRuntime { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private Secourisme.Data.DBContext _context { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private ILocalizationResourceManager _resourceManager { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private NavigationManager _navigationManager { get; set; }
    }
}
#pragma warning restore 1591
