/*
 * Renders the follow-up page opened by the AltEtatAVC answer of M031_ConAppSec. It shows a title,
 * a precision note, a collapsible signs-and-symptoms block and a question whose two answers link
 * to further pages. The constructor builds deferred LocalizedString wrappers over resource keys,
 * and BuildRenderTree reads their Localized values on each render. The answer targets are written
 * inline as literals rather than kept in fields.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using System.Resources;
namespace Secourisme.Components.Pages.Medical.Conscient.AppSec
{
    [Route("/M034_ConASAltConsc")]
    public class M034_ConASAltConsc : ComponentBase
    {
        public LocalizedString M034_titre { get; }


        public LocalizedString M034_precision { get; }

        public LocalizedString M034_accordeonTitre { get; }

        public LocalizedString M034_accordeonContenu { get; }

        public LocalizedString M034_question { get; }

        public LocalizedString M034_reponse1 { get; }

        public LocalizedString M034_reponse2 { get; }


        /// <summary>
        /// As in M031, each lambda runs only when Localized is read, after injection has set
        /// _resourceManager; keys missing from the resources yield an empty string.
        /// </summary>
        public M034_ConASAltConsc()
        {
            M034_titre = new LocalizedString(() => _resourceManager["Commun_ConscAS-titre"] ?? "");

            M034_precision = new LocalizedString(() => _resourceManager["M034_ConASAltConsc-precision1"] ?? "");

            // This one has no ?? fallback, but C# concatenation treats a null lookup as an empty
            // string, giving <b></b>. The bold tags travel inside the Titre string, so whether
            // they display as tags or as bold depends on how Accordeon renders Titre.
            M034_accordeonTitre = new LocalizedString(() => "<b>"+_resourceManager["Commun-signes-symptomes"]+"</b>");

            M034_accordeonContenu = new LocalizedString(() => _resourceManager["M034_ConASAltConsc-accordeon-contenu"] ?? "");

            M034_question = new LocalizedString(() => _resourceManager["M034_ConASAltConsc-question1"] ?? "");

            M034_reponse1 = new LocalizedString(() => _resourceManager["M034_ConASAltConsc-reponse1"] ?? "");
            M034_reponse2 = new LocalizedString(() => _resourceManager["M034_ConASAltConsc-reponse2"] ?? "");
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "M034_ConASAltConsc // b47");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // MarkupString keeps any HTML in the shared title resource instead of escaping it.
                titre.AddContent(3, (MarkupString)M034_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");
            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", M034_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenComponent<Accordeon>(11);
                contenu.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
                contenu.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
                contenu.AddComponentParameter(14, "Titre", M034_accordeonTitre.Localized);
                contenu.AddAttribute(15, "ChildContent", (RenderFragment)(accordeon =>
                {
                    // The accordion body is inserted as raw HTML from the resource, so list or
                    // paragraph tags in it are kept.
                    accordeon.AddContent(16, (MarkupString)M034_accordeonContenu.Localized);
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(17, "\r\n\r\n    ");

                contenu.OpenComponent<NavReponseBloc>(18);
                contenu.AddComponentParameter(19, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
                // AvecPrecisionContinuer and QuestionLigne1 are set in the opposite order from
                // M031, which changes nothing since component parameters are matched by name.
                contenu.AddComponentParameter(20, "AvecPrecisionContinuer", true);
                contenu.AddComponentParameter(21, "QuestionLigne1", M034_question.Localized);
                contenu.AddAttribute(22, "ChildContent", (RenderFragment)(reponses =>
                {
                    // The targets are literals here, so renaming either destination route requires
                    // editing these Href strings. Sequences 23 to 31 stay fixed because the two
                    // answers are written out rather than looped.
                    reponses.OpenComponent<NavReponse>(23);
                    reponses.AddComponentParameter(24, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(25, "Texte", M034_reponse1.Localized);
                    reponses.AddComponentParameter(26, "Href", "M045_ConASAtlConFaibFin");
                    reponses.CloseComponent();
                    reponses.AddMarkupContent(27, "\r\n            ");
                    reponses.OpenComponent<NavReponse>(28);
                    reponses.AddComponentParameter(29, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(30, "Texte", M034_reponse2.Localized);
                    reponses.AddComponentParameter(31, "Href", "M046_ConASAtlConPerteFin");
                    reponses.CloseComponent();
                }));
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }

        #region Injections
        [Inject] private Microsoft.Extensions.Localization.IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }
        /// <summary>
        /// Read by every LocalizedString lambda above; it is still null while the constructor runs.
        /// </summary>
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }
        #endregion
    }
}
