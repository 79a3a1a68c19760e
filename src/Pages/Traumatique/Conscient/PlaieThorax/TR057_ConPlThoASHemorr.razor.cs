/*
 * Renders the Blazor page for a conscious trauma case with a thoracic wound and hemorrhage. The
 * page shows a title, a bracketed precision note, a collapsible signs-and-symptoms panel, an
 * intervention heading over a numbered list, and a question whose four answers each link to
 * another page. Every displayed text is a LocalizedString set up in the constructor from a
 * resource key. BuildRenderTree reads each one's Localized value while it builds the tree, so the
 * text follows the resource manager's current culture at each render. AjouterNavReponse emits one
 * answer link and uses four sequence numbers per call, so its callers leave gaps between their
 * sequence arguments.
 */
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using SQLite;

namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax
{
    [Route("/TR057_ConPlThoASHemorr")]
    public class TR057_ConPlThoASHemorr : ComponentBase
    {
        #region Déclaration variable

        /// <summary>
        /// Each text property holds a delegate rather than a string, and the resource lookup runs
        /// again every time Localized is read.
        /// </summary>
        public LocalizedString TR057_titre { get; }
        public LocalizedString TR057_precision { get; }
        public LocalizedString TR057_accordeonTitre { get; }
        public LocalizedString TR057_accordeonContenu { get; }
        public LocalizedString TR057_soustitre { get; }
        public LocalizedString TR057_fondBlancContenu { get; }
        public LocalizedString TR057_question { get; }
        public LocalizedString TR057_reponse1 { get; }
        public LocalizedString TR057_reponse2 { get; }
        public LocalizedString TR057_reponse3 { get; }
        public LocalizedString TR057_reponse4 { get; }

        [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = null!;
        [Inject] private IJSRuntime JSRuntime { get; set; } = null!;
        [Inject] private DBContext _context { get; set; } = null!;
        /// <summary>
        /// This is injected after the constructor runs, so the constructor's lambdas may capture it
        /// but must not read it directly, because it is still null at that point.
        /// </summary>
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; } = null!;
        [Inject] private NavigationManager _navigationManager { get; set; } = null!;

        #endregion

        #region Constructor and methods

        /// <summary>
        /// The constructor only wraps lookups in lambdas and fetches no resource here. The keys
        /// prefixed Commun- that are used for the title, panel heading and subtitle also appear in
        /// the head-and-neck page, so editing that resource text changes both pages.
        /// </summary>
        public TR057_ConPlThoASHemorr()
        {
            // A null lookup falls back to an empty string, so MarkupString never receives null.
            TR057_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
            TR057_precision = new LocalizedString(() => _resourceManager["TR057_ConPlThoASHemorr-precision"] ?? "");
            // There is no null fallback here, so a missing key concatenates as empty and yields
            // just "<b></b>" around nothing.
            TR057_accordeonTitre =
                new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            TR057_accordeonContenu =
                new LocalizedString(() => _resourceManager["Commun-Hemorr-accordeon-contenu"] ?? "");
            TR057_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            TR057_fondBlancContenu =
                new LocalizedString(() => _resourceManager["Commun-Hemorr-fondBlanc-contenu"] ?? "");
            TR057_question = new LocalizedString(() => _resourceManager["Commun-Hemorr-question"] ?? "");
            TR057_reponse1 = new LocalizedString(() =>
                _resourceManager["Commun-Hemorr-reponse-corps-etranger"] ?? "");
            TR057_reponse2 =
                new LocalizedString(() => _resourceManager["Commun-Hemorr-reponse-sectionnement"] ?? "");
            TR057_reponse3 = new LocalizedString(() => _resourceManager["Commun-Hemorr-reponse-abdomen"] ?? "");
            TR057_reponse4 = new LocalizedString(() => _resourceManager["Commun-non-continuer"] ?? "");
        }

        /// <summary>
        /// The tree is built by hand, and every Open must be matched by its Close on the same
        /// builder. Sequence numbers are fixed literals that increase through the source, so the
        /// diff can match frames between renders; reusing or reordering them breaks that matching.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR057_ConPlThoASHemorr // b95");
            // MarkupString inserts the localized value as raw HTML, so tags inside the resource
            // text are rendered rather than escaped.
            builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
                titre.AddContent(3, new MarkupString(TR057_titre.Localized))));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", new RenderFragment(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR057_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenComponent<Accordeon>(11);
                contenu.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
                contenu.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
                contenu.AddComponentParameter(14, "Titre", TR057_accordeonTitre.Localized);
                contenu.AddAttribute(15, "ChildContent", new RenderFragment(accordeon =>
                    accordeon.AddContent(16, new MarkupString(TR057_accordeonContenu.Localized))));
                contenu.CloseComponent();
                contenu.AddMarkupContent(17, "\r\n\r\n\r\n    ");

                contenu.OpenElement(18, "h2");
                contenu.AddAttribute(19, "class", "app-fs-4");
                contenu.AddContent(20, new MarkupString(TR057_soustitre.Localized));
                contenu.CloseElement();
                contenu.AddMarkupContent(21, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(22);
                contenu.AddAttribute(23, "ChildContent", new RenderFragment(fondBlanc =>
                {
                    fondBlanc.OpenElement(24, "ol");
                    // The list starts at 7, so the li items supplied by the resource text are
                    // numbered 7, 8 and so on instead of 1.
                    fondBlanc.AddAttribute(25, "start", "7");
                    fondBlanc.AddContent(26, new MarkupString(TR057_fondBlancContenu.Localized));
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(27, "\r\n\r\n    ");

                contenu.OpenComponent<NavReponseBloc>(28);
                contenu.AddComponentParameter(29, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
                contenu.AddComponentParameter(30, "AvecPrecisionContinuer", true);
                contenu.AddComponentParameter(31, "QuestionLigne1", TR057_question.Localized);
                // Each AjouterNavReponse call uses the numbers n to n+3. So 33 covers 33–36, the
                // markup takes 37, the next call takes 38–41, then come 42, 43–46, 47 and 48–51.
                // Inserting another answer means shifting every later number by five.
                contenu.AddAttribute(32, "ChildContent", new RenderFragment(reponses =>
                {
                    AjouterNavReponse(reponses, 33, TR057_reponse1.Localized, "TR085_ConPlThoASHemCorpEtr");
                    reponses.AddMarkupContent(37, "\r\n            ");
                    AjouterNavReponse(reponses, 38, TR057_reponse2.Localized, "TR086_ConPlThoASHemSectMembr");
                    reponses.AddMarkupContent(42, "\r\n            ");
                    AjouterNavReponse(reponses, 43, TR057_reponse3.Localized, "TR087_ConPlThoASHemEvisc");
                    reponses.AddMarkupContent(47, "\r\n            ");
                    AjouterNavReponse(reponses, 48, TR057_reponse4.Localized, "TR088_ConPlThoASHemInterv");
                }));
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Emits one NavReponse with its Type, Texte and Href parameters. The argument order is
        /// text then target, which is the reverse of AjouterNavBouton on the head-and-neck page, so
        /// swapped strings compile silently.
        /// </summary>
        private static void AjouterNavReponse(RenderTreeBuilder builder, int sequence, string texte, string href)
        {
            builder.OpenComponent<NavReponse>(sequence);
            builder.AddComponentParameter(sequence + 1, "Type", NavReponse.TypeNavReponse.Base);
            builder.AddComponentParameter(sequence + 2, "Texte", texte);
            builder.AddComponentParameter(sequence + 3, "Href", href);
            builder.CloseComponent();
        }

        #endregion
    }
}
