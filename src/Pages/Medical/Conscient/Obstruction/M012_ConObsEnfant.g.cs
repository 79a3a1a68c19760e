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

    [global::Microsoft.AspNetCore.Components.RouteAttribute("/M012_ConObsEnfant")]
    public class M012_ConObsEnfant : global::Microsoft.AspNetCore.Components.ComponentBase
    {
        #pragma warning disable 1998
        protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<global::Secourisme.Components.Layout.TitrePage>(0);
            __builder.AddComponentParameter(1, "nomPage", "M012_ConObsEnfant // b29");
            __builder.AddAttribute(2, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.AddContent(3, (Microsoft.AspNetCore.Components.MarkupString)M012_titre.Localized);
            }
            ));
            __builder.CloseComponent();
            __builder.AddMarkupContent(4, "\r\n\r\n");
            __builder.OpenComponent<global::Secourisme.Components.Layout.ZoneContenu>(5);
            __builder.AddAttribute(6, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<global::Secourisme.Components.Composants.Precision>(7);
                __builder2.AddComponentParameter(8, "Type", global::Secourisme.Components.Composants.Precision.TypePrecision.Crochet);
                __builder2.AddComponentParameter(9, "Texte", M012_precision.Localized);
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(10, "\r\n\r\n    ");
                __builder2.OpenElement(11, "h2");
                __builder2.AddAttribute(12, "class", "app-fs-4");
                __builder2.AddContent(13, (Microsoft.AspNetCore.Components.MarkupString)M012_soustitre.Localized);
                __builder2.CloseElement();
                __builder2.AddMarkupContent(14, "\r\n\r\n    ");
                __builder2.OpenComponent<global::Secourisme.Components.Layout.ZoneFondBlanc>(15);
                __builder2.AddAttribute(16, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenElement(17, "ol");
                    __builder3.AddAttribute(18, "start", "5");
                    __builder3.AddContent(19, (Microsoft.AspNetCore.Components.MarkupString)M012_zoneblanc.Localized);
                    __builder3.CloseElement();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(20, "\r\n\r\n    ");
                __builder2.OpenComponent<global::Secourisme.Components.Composants.NavReponseBloc>(21);
                __builder2.AddComponentParameter(22, "Type", global::Secourisme.Components.Composants.NavReponseBloc.TypeNavReponseBloc.DeuxLignes);
                __builder2.AddComponentParameter(23, "QuestionLigne1", M012_question1.Localized);
                __builder2.AddComponentParameter(24, "QuestionLigne2", M012_question2.Localized);
                __builder2.AddComponentParameter(25, "AvecPrecisionContinuer", true);
                __builder2.AddAttribute(26, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<global::Secourisme.Components.Composants.NavReponse>(27);
                    __builder3.AddComponentParameter(28, "Type", global::Secourisme.Components.Composants.NavReponse.TypeNavReponse.Base);
                    __builder3.AddComponentParameter(29, "Texte", M012_navreponse1.Localized);
                    __builder3.AddComponentParameter(30, "Href", "M013_ConObsEnfSon");
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(31, "\r\n            ");
                    __builder3.OpenComponent<global::Secourisme.Components.Composants.NavReponse>(32);
                    __builder3.AddComponentParameter(33, "Type", global::Secourisme.Components.Composants.NavReponse.TypeNavReponse.Base);
                    __builder3.AddComponentParameter(34, "Texte", M012_navreponse2.Localized);
                    __builder3.AddComponentParameter(35, "Href", "M016_ConObsEnfSansSon");
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
        }
        #pragma warning restore 1998
        public global::LocalizationResourceManager.Maui.LocalizedString M012_titre { get; }
        public global::LocalizationResourceManager.Maui.LocalizedString M012_precision { get; }
        public global::LocalizationResourceManager.Maui.LocalizedString M012_soustitre { get; }
        public global::LocalizationResourceManager.Maui.LocalizedString M012_zoneblanc { get; }
        public global::LocalizationResourceManager.Maui.LocalizedString M012_question1 { get; }
        public global::LocalizationResourceManager.Maui.LocalizedString M012_question2 { get; }
        public global::LocalizationResourceManager.Maui.LocalizedString M012_navreponse1 { get; }
        public global::LocalizationResourceManager.Maui.LocalizedString M012_navreponse2 { get; }
        public M012_ConObsEnfant()
        {
            M012_titre = new global::LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["M012_ConObsEnfant-titre"] ?? "");
            M012_precision = new global::LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["M012_ConObsEnfant-precision"] ?? "");
            M012_soustitre = new global::LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            M012_zoneblanc = new global::LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["M012_ConObsEnfant-zoneblanc-contenu"] ?? "");
            M012_question1 = new global::LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["M012_ConObsEnfant-question1"] ?? "");
            M012_question2 = new global::LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["M012_ConObsEnfant-question2"] ?? "");
            M012_navreponse1 = new global::LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["Commun-oui"] ?? "");
            M012_navreponse2 = new global::LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["Commun-non"] ?? "");
        }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private IJSRuntime JSRuntime { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private Secourisme.Data.DBContext _context { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private ILocalizationResourceManager _resourceManager { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private NavigationManager _navigationManager { get; set; }
    }
}
#pragma warning restore 1591
