#pragma warning disable 1591

namespace Secourisme.Components.Pages.Traumatique.Conscient.AppSec
{
    #line default
    using System;
    using Microsoft.AspNetCore.Components;
    #line default
    using Microsoft.AspNetCore.Components.Forms;
    #line default
    using Microsoft.AspNetCore.Components.Routing;
    #line default
    using Microsoft.AspNetCore.Components.Web;
    #line default
    using Microsoft.AspNetCore.Components.Web.Virtualization;
    #line default
    using Microsoft.JSInterop;
    #line default
    using Secourisme;
    #line default
    #line default
    using Secourisme.Components;
    #line default
    using Secourisme.Data;
    #line default
    #line default
    #line default
    using Secourisme.Resources.Languages;
    #line default
    using LocalizationResourceManager.Maui;
    #line default
    using Secourisme.Components.Composants;
    #line default
    using Secourisme.Components.Layout;
    #line default
#nullable enable
    [Microsoft.AspNetCore.Components.RouteAttribute("/TR011_ConAsBrulur")]
    public class TR011_ConAsBrulur : Microsoft.AspNetCore.Components.ComponentBase
    {
        #pragma warning disable 1998
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<Secourisme.Components.Layout.TitrePage>(0);
            __builder.AddComponentParameter(1, "nomPage", "TR011_ConAsBrulur // b87");
            __builder.AddAttribute(2, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.AddContent(3, (Microsoft.AspNetCore.Components.MarkupString)(TR011_titre.Localized));
            }
            ));
            __builder.CloseComponent();
            __builder.AddMarkupContent(4, "\r\n\r\n");
            __builder.OpenComponent<Secourisme.Components.Layout.ZoneContenu>(5);
            __builder.AddAttribute(6, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<Secourisme.Components.Composants.Precision>(7);
                __builder2.AddComponentParameter(8, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.Precision.TypePrecision>(Secourisme.Components.Composants.Precision.TypePrecision.Crochet));
                __builder2.AddComponentParameter(9, "Texte", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(TR011_precision.Localized));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(10, "\r\n\r\n    ");
                __builder2.OpenElement(11, "h2");
                __builder2.AddAttribute(12, "class", "app-fs-4");
                __builder2.AddContent(13, (Microsoft.AspNetCore.Components.MarkupString)(TR011_soustitre.Localized));
                __builder2.CloseElement();
                __builder2.AddMarkupContent(14, "\r\n\r\n    ");
                __builder2.OpenComponent<Secourisme.Components.Layout.ZoneFondBlanc>(15);
                __builder2.AddAttribute(16, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenElement(17, "ol");
                    __builder3.AddAttribute(18, "start", "6");
                    __builder3.OpenElement(19, "li");
                    __builder3.AddContent(20, (Microsoft.AspNetCore.Components.MarkupString)(TR011_fondBlancContenu.Localized));
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(21, "\r\n\r\n    ");
                __builder2.OpenComponent<Secourisme.Components.Composants.Accordeon>(22);
                __builder2.AddComponentParameter(23, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.Accordeon.TypeAccordeon>(Secourisme.Components.Composants.Accordeon.TypeAccordeon.Base));
                __builder2.AddComponentParameter(24, "Id", "accordeonSignesEtSymptomes");
                __builder2.AddComponentParameter(25, "Titre", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(TR011_accordeonTitre.Localized));
                __builder2.AddAttribute(26, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.AddContent(27, (Microsoft.AspNetCore.Components.MarkupString)(TR011_accordeonContenu.Localized));
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(28, "\r\n\r\n    ");
                __builder2.OpenComponent<Secourisme.Components.Composants.NavReponseBloc>(29);
                __builder2.AddComponentParameter(30, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.NavReponseBloc.TypeNavReponseBloc>(Secourisme.Components.Composants.NavReponseBloc.TypeNavReponseBloc.Base));
                __builder2.AddComponentParameter(31, "AvecPrecisionContinuer", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true));
                __builder2.AddComponentParameter(32, "QuestionLigne1", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(TR011_question.Localized));
                __builder2.AddAttribute(33, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<Secourisme.Components.Composants.NavReponse>(34);
                    __builder3.AddComponentParameter(35, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.NavReponse.TypeNavReponse>(Secourisme.Components.Composants.NavReponse.TypeNavReponse.Base));
                    __builder3.AddComponentParameter(36, "Texte", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(TR011_reponse1.Localized));
                    __builder3.AddComponentParameter(37, "Href", "TR032_ConASBrulThermFin");
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(38, "\r\n            ");
                    __builder3.OpenComponent<Secourisme.Components.Composants.NavReponse>(39);
                    __builder3.AddComponentParameter(40, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.NavReponse.TypeNavReponse>(Secourisme.Components.Composants.NavReponse.TypeNavReponse.Base));
                    __builder3.AddComponentParameter(41, "Texte", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(TR011_reponse2.Localized));
                    __builder3.AddComponentParameter(42, "Href", "TR033_ConASBrulChimFin");
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(43, "\r\n            ");
                    __builder3.OpenComponent<Secourisme.Components.Composants.NavReponse>(44);
                    __builder3.AddComponentParameter(45, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.NavReponse.TypeNavReponse>(Secourisme.Components.Composants.NavReponse.TypeNavReponse.Base));
                    __builder3.AddComponentParameter(46, "Texte", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(TR011_reponse3.Localized));
                    __builder3.AddComponentParameter(47, "Href", "TR034_ConASBrulElectFin");
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(48, "\r\n            ");
                    __builder3.OpenComponent<Secourisme.Components.Composants.NavReponse>(49);
                    __builder3.AddComponentParameter(50, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.NavReponse.TypeNavReponse>(Secourisme.Components.Composants.NavReponse.TypeNavReponse.Base));
                    __builder3.AddComponentParameter(51, "Texte", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(TR011_reponse4.Localized));
                    __builder3.AddComponentParameter(52, "Href", "TR035_ConASBrulInhalFin");
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
        }
        #pragma warning restore 1998

        public LocalizedString TR011_titre { get; }
        public LocalizedString TR011_precision { get; }
        public LocalizedString TR011_soustitre { get; }
        public LocalizedString TR011_fondBlancContenu { get; }
        public LocalizedString TR011_accordeonTitre { get; }
        public LocalizedString TR011_accordeonContenu { get; }
        public LocalizedString TR011_question { get; }
        public LocalizedString TR011_reponse1 { get; }
        public LocalizedString TR011_reponse2 { get; }
        public LocalizedString TR011_reponse3 { get; }
        public LocalizedString TR011_reponse4 { get; }

        public TR011_ConAsBrulur()
        {
            TR011_titre = new LocalizedString(() => _resourceManager["Commun-trau-con"] ?? "");
            TR011_precision = new LocalizedString(() => _resourceManager["TR011_ConAsBrulur-precision"] ?? "");
            TR011_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            TR011_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-fondblanc-contenu"] ?? "");
            TR011_accordeonTitre = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            TR011_accordeonContenu = new LocalizedString(() => _resourceManager["Commun-Brulur-SignesSymptomes"] ?? "");
            TR011_question = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-question"] ?? "");
            TR011_reponse1 = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-reponse1"] ?? "");
            TR011_reponse2 = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-reponse2"] ?? "");
            TR011_reponse3 = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-reponse3"] ?? "");
            TR011_reponse4 = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-reponse4"] ?? "");
        }

        [global::Microsoft.AspNetCore.Components.InjectAttribute] private Microsoft.Extensions.Localization.IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private IJSRuntime JSRuntime { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private DBContext _context { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private ILocalizationResourceManager _resourceManager { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private NavigationManager _navigationManager { get; set; }
    }
}
#pragma warning restore 1591
