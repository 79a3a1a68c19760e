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
    [Microsoft.AspNetCore.Components.RouteAttribute("/TR012_ConASEngelur")]
    public class TR012_ConASEngelur : Microsoft.AspNetCore.Components.ComponentBase
    {
        #pragma warning disable 1998
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<Secourisme.Components.Layout.TitrePage>(0);
            __builder.AddComponentParameter(1, "nomPage", "TR012_ConASEngelur // b92");
            __builder.AddAttribute(2, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.AddContent(3, (Microsoft.AspNetCore.Components.MarkupString)(TR012_titre.Localized));
            }
            ));
            __builder.CloseComponent();
            __builder.AddMarkupContent(4, "\r\n\r\n");
            __builder.OpenComponent<Secourisme.Components.Layout.ZoneContenu>(5);
            __builder.AddAttribute(6, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<Secourisme.Components.Composants.Precision>(7);
                __builder2.AddComponentParameter(8, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.Precision.TypePrecision>(Secourisme.Components.Composants.Precision.TypePrecision.Crochet));
                __builder2.AddComponentParameter(9, "Texte", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(TR012_precision1.Localized));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(10, "\r\n\r\n    ");
                __builder2.OpenComponent<Secourisme.Components.Composants.Accordeon>(11);
                __builder2.AddComponentParameter(12, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.Accordeon.TypeAccordeon>(Secourisme.Components.Composants.Accordeon.TypeAccordeon.Base));
                __builder2.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
                __builder2.AddComponentParameter(14, "Titre", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(TR012_accordeonTitre.Localized));
                __builder2.AddAttribute(15, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.AddContent(16, (Microsoft.AspNetCore.Components.MarkupString)(TR012_accordeonContenu.Localized));
                    __builder3.AddMarkupContent(17, "\r\n            ");
                    __builder3.OpenComponent<Secourisme.Components.Composants.Precision>(18);
                    __builder3.AddComponentParameter(19, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.Precision.TypePrecision>(Secourisme.Components.Composants.Precision.TypePrecision.Mot));
                    __builder3.AddComponentParameter(20, "Mot", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(TR012_precision2Mot.Localized));
                    __builder3.AddComponentParameter(21, "Texte", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(TR012_precision2Texte.Localized));
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(22, "\r\n\r\n    ");
                __builder2.OpenComponent<Secourisme.Components.Composants.NavReponseBloc>(23);
                __builder2.AddComponentParameter(24, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.NavReponseBloc.TypeNavReponseBloc>(Secourisme.Components.Composants.NavReponseBloc.TypeNavReponseBloc.Base));
                __builder2.AddComponentParameter(25, "AvecPrecisionContinuer", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true));
                __builder2.AddComponentParameter(26, "QuestionLigne1", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(TR012_question.Localized));
                __builder2.AddAttribute(27, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<Secourisme.Components.Composants.NavReponse>(28);
                    __builder3.AddComponentParameter(29, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.NavReponse.TypeNavReponse>(Secourisme.Components.Composants.NavReponse.TypeNavReponse.Base));
                    __builder3.AddComponentParameter(30, "Texte", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(TR012_reponse1.Localized));
                    __builder3.AddComponentParameter(31, "Href", "TR036_ConASEngHypoFin");
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(32, "\r\n            ");
                    __builder3.OpenComponent<Secourisme.Components.Composants.NavReponse>(33);
                    __builder3.AddComponentParameter(34, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.NavReponse.TypeNavReponse>(Secourisme.Components.Composants.NavReponse.TypeNavReponse.Base));
                    __builder3.AddComponentParameter(35, "Texte", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(TR012_reponse2.Localized));
                    __builder3.AddComponentParameter(36, "Href", "TR037_ConASEngSansHypoFin");
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
        }
        #pragma warning restore 1998

        public LocalizedString TR012_titre { get; }
        public LocalizedString TR012_precision1 { get; }
        public LocalizedString TR012_accordeonTitre { get; }
        public LocalizedString TR012_accordeonContenu { get; }
        public LocalizedString TR012_precision2Mot { get; }
        public LocalizedString TR012_precision2Texte { get; }
        public LocalizedString TR012_question { get; }
        public LocalizedString TR012_reponse1 { get; }
        public LocalizedString TR012_reponse2 { get; }

        public TR012_ConASEngelur()
        {
            TR012_titre = new LocalizedString(() => _resourceManager["Commun-trau-con"] ?? "");
            TR012_precision1 = new LocalizedString(() => _resourceManager["TR012_ConASEngelur-precision1"] ?? "");
            TR012_accordeonTitre = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            TR012_accordeonContenu = new LocalizedString(() => _resourceManager["Commun_ConASEngelur-accordeon-contenu"] ?? "");
            TR012_precision2Mot = new LocalizedString(() => "<b>" + _resourceManager["Commun-note"] + "</b>");
            TR012_precision2Texte = new LocalizedString(() => _resourceManager["Commun_ConASEngelur-precision2-texte"] ?? "");
            TR012_question = new LocalizedString(() => _resourceManager["Commun_ConASEngelur-question"] ?? "");
            TR012_reponse1 = new LocalizedString(() => _resourceManager["Commun-oui"] ?? "");
            TR012_reponse2 = new LocalizedString(() => _resourceManager["Commun-non-continuer"] ?? "");
        }

        [global::Microsoft.AspNetCore.Components.InjectAttribute] private Microsoft.Extensions.Localization.IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private IJSRuntime JSRuntime { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private DBContext _context { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private ILocalizationResourceManager _resourceManager { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private NavigationManager _navigationManager { get; set; }
    }
}
#pragma warning restore 1591
