/*
 * Renders the step reached from the yes answer of M005_ConObsAdulte, with the same hand-built
 * render tree and deferred localized text. Its numbered block starts at 6. A single-line yes/no
 * question sends yes to M007_ConObstAduExpulseFin with 7 in the route, which becomes that page's
 * list start, and sends no to M008_ConObsAduSonNonExpulse.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Secourisme.Data;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using static Secourisme.Components.Composants.NavReponse;
using static Secourisme.Components.Composants.NavReponseBloc;
using static Secourisme.Components.Composants.Precision;
using static Secourisme.Components.Composants.Modale;
namespace Secourisme.Components.Pages.Medical.Conscient.Obstruction
{
    [Route("/M006_ConObsAduSon")]
    public class M006_ConObsAduSon : ComponentBase
    {
        // Services injectés
        [Inject] private Microsoft.Extensions.Localization.IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }

        // Propriétés
        public LocalizedString M006_titre { get; }
        public LocalizedString M006_precision { get; }
        public LocalizedString M006_soustitre { get; }
        public LocalizedString M006_zoneblanc { get; }
        public LocalizedString M006_question { get; }
        public LocalizedString M006_navreponse1 { get; }
        public LocalizedString M006_navreponse2 { get; }

        
        // Constructeur
        public M006_ConObsAduSon()
        {
            // These are the same deferred lookups as in M005: the lambdas run only when Localized
            // is read while rendering, after injection has set _resourceManager.
            M006_titre = new LocalizedString(() => _resourceManager["M006_ConObsAduSon-titre"] ?? "");
            M006_precision = new LocalizedString(() => _resourceManager["M006_ConObsAduSon-precision"] ?? "");
            M006_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            M006_zoneblanc = new LocalizedString(() => _resourceManager["M006_ConObsAduSon-zoneblanc-contenu"] ?? "");
            M006_question = new LocalizedString(() => _resourceManager["M006_ConObsAduSon-question"] ?? "");
            M006_navreponse1 = new LocalizedString(() => _resourceManager["Commun-oui"] ?? "");
            M006_navreponse2 = new LocalizedString(() => _resourceManager["Commun-non"] ?? "");
        }

        // Rendu
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            // The page name given to TitrePage is a fixed literal, separate from the localized
            // title passed as its content.
            builder.AddComponentParameter(1, "nomPage", "M006_ConObsAduSon // b11");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                titre.AddContent(3, new MarkupString(M006_titre.Localized));
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            // Everything below the title is ChildContent of ZoneContenu, and each nested fragment
            // (contenu, zone, reponses) is given its own builder.
            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", M006_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                contenu.AddContent(13, new MarkupString(M006_soustitre.Localized));
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
                {
                    zone.OpenElement(17, "ol");
                    // Item numbering starts at 6, one past the 5 used on M005.
                    zone.AddAttribute(18, "start", "6");
                    // Unlike M005, no li is opened here: the localized markup is added directly
                    // inside the ol, so any li elements have to be part of the resource text
                    // itself.
                    zone.AddContent(19, new MarkupString(M006_zoneblanc.Localized));
                    zone.CloseElement();
                }));
                contenu.CloseComponent();
                // From here on, sequence numbers are one lower than in M005 because no li frame
                // was opened. Each component numbers its own frames independently.
                contenu.AddMarkupContent(20, "\r\n\r\n    ");

                contenu.OpenComponent<NavReponseBloc>(21);
                // The Base type carries only QuestionLigne1; no second question line is passed.
                contenu.AddComponentParameter(22, "Type", TypeNavReponseBloc.Base);
                contenu.AddComponentParameter(23, "QuestionLigne1", M006_question.Localized);
                contenu.AddComponentParameter(24, "AvecPrecisionContinuer", true);
                contenu.AddAttribute(25, "ChildContent", (RenderFragment)(reponses =>
                {
                    reponses.OpenComponent<NavReponse>(26);
                    reponses.AddComponentParameter(27, "Type", TypeNavReponse.Base);
                    reponses.AddComponentParameter(28, "Texte", M006_navreponse1.Localized);
                    // The /7 segment fills M007's num parameter, which sets that page's list start
                    // to 7. Without it, num would stay at its default of 0.
                    reponses.AddComponentParameter(29, "Href", "M007_ConObstAduExpulseFin/7");
                    reponses.CloseComponent();
                    reponses.AddMarkupContent(30, "\r\n            ");
                    reponses.OpenComponent<NavReponse>(31);
                    reponses.AddComponentParameter(32, "Type", TypeNavReponse.Base);
                    reponses.AddComponentParameter(33, "Texte", M006_navreponse2.Localized);
                    // The no answer goes to M008_ConObsAduSonNonExpulse.
                    reponses.AddComponentParameter(34, "Href", "M008_ConObsAduSonNonExpulse");
                    reponses.CloseComponent();
                }));
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
