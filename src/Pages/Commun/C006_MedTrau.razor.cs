/*
 * Renders the page that asks whether the problem is medical or traumatic. It places a page title,
 * then a content zone holding a bracketed note and a question block with two answers, each leading
 * to its own page. All visible text comes from the LocalizedString properties declared in the
 * other half of this partial class.
 */
using System;
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Microsoft.Extensions.Localization;
using Secourisme.Resources.Languages;
using Secourisme.Data;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
namespace Secourisme.Components.Pages.Commun
{
    [Route("/C006_MedTrau")]
    public partial class C006_MedTrau : ComponentBase
    {
        // Titre, précision puis choix entre pathologie médicale et traumatique
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // nomPage is passed as the literal page name; the title itself goes in as child
            // content.
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "C006_MedTrau");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // Localized is read while this render runs, and MarkupString lets the translated
                // title carry HTML.
                titre.AddContent(3, new MarkupString(C006_titre.Localized));
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");
            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenComponent<Precision>(7);
                zone.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                // The note text is passed as a plain string, not as markup.
                zone.AddComponentParameter(9, "Texte", C006_precision.Localized);
                zone.CloseComponent();
                zone.AddMarkupContent(10, "\r\n\r\n    ");
                zone.OpenComponent<NavReponseBloc>(11);
                zone.AddComponentParameter(12, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
                zone.AddComponentParameter(13, "QuestionLigne1", C006_question1.Localized);
                zone.AddComponentParameter(14, "AvecPrecisionContinuer", true);
                zone.AddAttribute(15, "ChildContent", (RenderFragment)(reponses =>
                {
                    reponses.OpenComponent<NavReponse>(16);
                    reponses.AddComponentParameter(17, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(18, "Texte", C006_question1medical.Localized);
                    // The Href values are route names without a leading slash: medical answers go
                    // to M001_ProbMed, trauma answers to TR001_ProbTrau.
                    reponses.AddComponentParameter(19, "Href", "M001_ProbMed");
                    reponses.CloseComponent();
                    reponses.AddMarkupContent(20, "\r\n            ");
                    reponses.OpenComponent<NavReponse>(21);
                    reponses.AddComponentParameter(22, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(23, "Texte", C006_question1trauma.Localized);
                    reponses.AddComponentParameter(24, "Href", "TR001_ProbTrau");
                    reponses.CloseComponent();
                }));
                zone.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }

    
}
