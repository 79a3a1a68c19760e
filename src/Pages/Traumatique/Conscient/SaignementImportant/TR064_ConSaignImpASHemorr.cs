/*
 * Renders a localized first-aid page that ends with a question offering four answers, each with
 * its own Href target. Before the question it shows a title, a note, an expandable section and a
 * white panel whose list is numbered from 10. The constructor wraps each text in a deferred lambda
 * keyed to a resource entry. BuildRenderTree reads those values at render time, after injection
 * has supplied the resource manager. Apart from these text holders, the class keeps no state.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;

namespace Secourisme.Components.Pages.Traumatique.Conscient.SaignementImportant
{
    /// <summary>
    /// The route template is the class name with a leading slash.
    /// </summary>
    [Route("/TR064_ConSaignImpASHemorr")]
    public class TR064_ConSaignImpASHemorr : ComponentBase
    {
        [Inject]
        private Microsoft.Extensions.Localization.IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private DBContext _context { get; set; }

        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }

        /// <summary>
        /// The text properties are assigned once in the constructor. Each read of Localized runs
        /// the wrapped lookup again, so the current culture applies on every render.
        /// </summary>
        public LocalizedString TR064_titre { get; }

        public LocalizedString TR064_precision { get; }

        public LocalizedString TR064_accordeonTitre { get; }

        public LocalizedString TR064_accordeonContenu { get; }

        public LocalizedString TR064_fondBlancContenu { get; }

        public LocalizedString TR064_question { get; }

        public LocalizedString TR064_reponse1 { get; }

        public LocalizedString TR064_reponse2 { get; }

        public LocalizedString TR064_reponse3 { get; }

        public LocalizedString TR064_reponse4 { get; }

        public TR064_ConSaignImpASHemorr()
        {
            // The lambdas read _resourceManager only when called, because the property is still
            // null while the constructor runs. Several keys are the same ones TR063 uses,
            // including the title, signs-and-symptoms and non-continue keys. Editing those
            // resource entries changes both pages.
            TR064_titre = new LocalizedString(() =>
            {
                return _resourceManager["Commun-trau-con-diffAbc"] ?? "";
            });

            TR064_precision = new LocalizedString(() =>
            {
                return _resourceManager["TR064_ConSaignImpASHemorr-precision"] ?? "";
            });

            TR064_accordeonTitre = new LocalizedString(() =>
            {
                // This lookup has no ?? fallback. A null result gives "<b></b>", because C#
                // concatenation treats null as empty.
                return "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>";
            });

            TR064_accordeonContenu = new LocalizedString(() =>
            {
                return _resourceManager["Commun-Hemorr-accordeon-contenu"] ?? "";
            });

            TR064_fondBlancContenu = new LocalizedString(() =>
            {
                return _resourceManager["Commun-Hemorr-fondBlanc-contenu"] ?? "";
            });

            TR064_question = new LocalizedString(() =>
            {
                return _resourceManager["Commun-Hemorr-question"] ?? "";
            });

            TR064_reponse1 = new LocalizedString(() =>
            {
                return _resourceManager["Commun-Hemorr-reponse-corps-etranger"] ?? "";
            });

            TR064_reponse2 = new LocalizedString(() =>
            {
                return _resourceManager["Commun-Hemorr-reponse-thorax"] ?? "";
            });

            TR064_reponse3 = new LocalizedString(() =>
            {
                return _resourceManager["Commun-Hemorr-reponse-abdomen"] ?? "";
            });

            TR064_reponse4 = new LocalizedString(() =>
            {
                return _resourceManager["Commun-non-continuer"] ?? "";
            });
        }

        /// <summary>
        /// The sequence numbers are fixed literals that rise in code order, and Blazor's diff pairs
        /// frames across renders by them. The numbers run consecutively through the nested
        /// fragments with no gaps. Inserting a frame means renumbering the frames after it in
        /// source, never computing numbers at run time.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR064_ConSaignImpASHemorr // b95");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // The MarkupString cast inserts the translation as raw HTML, so any tags in it
                // render.
                titre.AddContent(3, (MarkupString)TR064_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenComponent<Precision>(7);
                zone.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                zone.AddComponentParameter(9, "Texte", TR064_precision.Localized);
                zone.CloseComponent();
                zone.AddMarkupContent(10, "\r\n\r\n    ");

                zone.OpenComponent<Accordeon>(11);
                zone.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
                zone.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
                zone.AddComponentParameter(14, "Titre", TR064_accordeonTitre.Localized);
                zone.AddAttribute(15, "ChildContent", (RenderFragment)(accordeon =>
                {
                    accordeon.AddContent(16, (MarkupString)TR064_accordeonContenu.Localized);
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(17, "\r\n\r\n    ");

                zone.OpenComponent<ZoneFondBlanc>(18);
                zone.AddAttribute(19, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    // If the translated content holds li items, they are numbered from 10. For
                    // example, the second item reads 11.
                    fondBlanc.OpenElement(20, "ol");
                    fondBlanc.AddAttribute(21, "start", "10");
                    fondBlanc.AddContent(22, (MarkupString)TR064_fondBlancContenu.Localized);
                    fondBlanc.CloseElement();
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(23, "\r\n\r\n    ");

                // NavReponseBloc receives the question line and two settings as parameters. The
                // four answers are passed as its ChildContent fragment, not as parameters.
                zone.OpenComponent<NavReponseBloc>(24);
                zone.AddComponentParameter(25, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
                zone.AddComponentParameter(26, "AvecPrecisionContinuer", true);
                zone.AddComponentParameter(27, "QuestionLigne1", TR064_question.Localized);
                zone.AddAttribute(28, "ChildContent", (RenderFragment)(bloc =>
                {
                    // Each NavReponse pairs a localized label with an Href. The answers are
                    // emitted in order, from reponse1 with target TR097 to reponse4 with target
                    // TR100. The blocks differ only in label, target and sequence numbers, so one
                    // can be added by copying a block and giving it fresh, ordered numbers.
                    bloc.OpenComponent<NavReponse>(29);
                    bloc.AddComponentParameter(30, "Type", NavReponse.TypeNavReponse.Base);
                    bloc.AddComponentParameter(31, "Texte", TR064_reponse1.Localized);
                    // This Href has no leading slash, unlike the route templates. If NavReponse
                    // renders it as a link href, the browser resolves it against the document's
                    // base URI.
                    bloc.AddComponentParameter(32, "Href", "TR097_ConSaignImpASHemCorpEtrang");
                    bloc.CloseComponent();
                    bloc.AddMarkupContent(33, "\r\n            ");

                    bloc.OpenComponent<NavReponse>(34);
                    bloc.AddComponentParameter(35, "Type", NavReponse.TypeNavReponse.Base);
                    bloc.AddComponentParameter(36, "Texte", TR064_reponse2.Localized);
                    bloc.AddComponentParameter(37, "Href", "TR098_ConSaignImpASHemPlaiThor");
                    bloc.CloseComponent();
                    bloc.AddMarkupContent(38, "\r\n            ");

                    bloc.OpenComponent<NavReponse>(39);
                    bloc.AddComponentParameter(40, "Type", NavReponse.TypeNavReponse.Base);
                    bloc.AddComponentParameter(41, "Texte", TR064_reponse3.Localized);
                    bloc.AddComponentParameter(42, "Href", "TR099_ConSaignImpASHemEvisc");
                    bloc.CloseComponent();
                    bloc.AddMarkupContent(43, "\r\n            ");

                    // The last answer's label uses a general resource key rather than a Hemorr
                    // one. Its target is the fourth of the four.
                    bloc.OpenComponent<NavReponse>(44);
                    bloc.AddComponentParameter(45, "Type", NavReponse.TypeNavReponse.Base);
                    bloc.AddComponentParameter(46, "Texte", TR064_reponse4.Localized);
                    bloc.AddComponentParameter(47, "Href", "TR100_ConSaignImpASHemInterv");
                    bloc.CloseComponent();
                }));
                zone.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
