/*
 * Renders one fixed page of localized first-aid text at its own route. It takes no input and keeps
 * no state beyond its text holders. The constructor builds one deferred text holder per piece of
 * text, and each holder wraps a lambda that reads a resource key. BuildRenderTree reads each
 * holder's Localized value while it emits a title component and then a content zone. The zone
 * stacks a note, an expandable section, two white panels around a heading and a yellow box, a
 * second note and a closing component. The lambdas run only when Localized is read, which happens
 * after Blazor has injected the resource manager.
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
    /// The route template is the class name with a leading slash, so a request for that exact path
    /// renders this component.
    /// </summary>
    [Route("/TR063_ConSaignImpASEtatChocFin")]
    public class TR063_ConSaignImpASEtatChocFin : ComponentBase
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
        /// Each text property is get-only and is assigned once in the constructor. The text itself
        /// comes from the wrapped lambda each time Localized is read, so a culture change shows on
        /// the next render without rebuilding the component.
        /// </summary>
        public LocalizedString TR063_titre { get; }

        public LocalizedString TR063_precision1 { get; }

        public LocalizedString TR063_accordeonTitre { get; }

        public LocalizedString TR063_accordeonContenu { get; }

        public LocalizedString TR063_fondBlanc1Contenu { get; }

        public LocalizedString TR063_soustitre { get; }

        public LocalizedString TR063_boiteJaune1Contenu { get; }

        public LocalizedString TR063_fondBlanc2Contenu { get; }

        public LocalizedString TR063_precision2Mot { get; }

        public LocalizedString TR063_precision2Texte { get; }

        public TR063_ConSaignImpASEtatChocFin()
        {
            // The constructor runs before dependency injection sets _resourceManager. Each lambda
            // therefore captures this and reads the property only when invoked. Looking the key up
            // directly here would find the property still null. When a lookup returns null, ??
            // turns it into an empty string.
            TR063_titre = new LocalizedString(() =>
            {
                return _resourceManager["Commun-trau-con-diffAbc"] ?? "";
            });

            TR063_precision1 = new LocalizedString(() =>
            {
                return _resourceManager["TR063_ConSaignImpASEtatChocFin-precision1"] ?? "";
            });

            TR063_accordeonTitre = new LocalizedString(() =>
            {
                // This lambda has no ?? fallback. A null lookup still yields "<b></b>", because C#
                // concatenation treats null as empty. The bold tags come from code and not from
                // the translation.
                return "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>";
            });

            TR063_accordeonContenu = new LocalizedString(() =>
            {
                return _resourceManager["Commun_AppSec-EtatChocFin-contenu"] ?? "";
            });

            TR063_fondBlanc1Contenu = new LocalizedString(() =>
            {
                return _resourceManager["Commun_AppSec-EtatChocFin-fondBlanc1-contenu"] ?? "";
            });

            TR063_soustitre = new LocalizedString(() =>
            {
                return _resourceManager["Commun-intervention"] ?? "";
            });

            TR063_boiteJaune1Contenu = new LocalizedString(() =>
            {
                return _resourceManager["Commun_AppSec-EtatChocFin-boiteJaune1-contenu"] ?? "";
            });

            TR063_fondBlanc2Contenu = new LocalizedString(() =>
            {
                return _resourceManager["Commun_AppSec-EtatChocFin-fondBlanc2-contenu"] ?? "";
            });

            TR063_precision2Mot = new LocalizedString(() =>
            {
                return "<b>" + _resourceManager["Commun-note"] + "</b>";
            });

            TR063_precision2Texte = new LocalizedString(() =>
            {
                return _resourceManager["Commun_AppSec-RienBoireManger"] ?? "";
            });
        }

        /// <summary>
        /// Every sequence number is a literal tied to its source position, and the numbers rise in
        /// code order. Blazor's diff matches frames between renders by these numbers. A new frame
        /// therefore needs its own fixed number that keeps the order, not a computed or reused one.
        /// Nested fragments keep counting on from the outer numbers.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR063_ConSaignImpASEtatChocFin // b94");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // The MarkupString cast makes Blazor insert the string as raw HTML. Tags inside
                // the translated text then render as markup instead of appearing as literal
                // characters.
                titre.AddContent(3, (MarkupString)TR063_titre.Localized);
            }));
            builder.CloseComponent();
            // These frames add only whitespace between blocks and carry no text.
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenComponent<Precision>(7);
                zone.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                // Texte receives the plain string, without the MarkupString cast that the
                // child-content blocks use.
                zone.AddComponentParameter(9, "Texte", TR063_precision1.Localized);
                zone.CloseComponent();
                zone.AddMarkupContent(10, "\r\n\r\n    ");

                zone.OpenComponent<Accordeon>(11);
                zone.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
                zone.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
                zone.AddComponentParameter(14, "Titre", TR063_accordeonTitre.Localized);
                zone.AddAttribute(15, "ChildContent", (RenderFragment)(accordeon =>
                {
                    accordeon.AddContent(16, (MarkupString)TR063_accordeonContenu.Localized);
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(17, "\r\n\r\n    ");

                zone.OpenComponent<ZoneFondBlanc>(18);
                zone.AddAttribute(19, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.AddContent(20, (MarkupString)TR063_fondBlanc1Contenu.Localized);
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(21, "\r\n\r\n    ");

                zone.OpenElement(22, "h2");
                zone.AddAttribute(23, "class", "app-fs-4");
                zone.AddContent(24, (MarkupString)TR063_soustitre.Localized);
                zone.CloseElement();
                zone.AddMarkupContent(25, "\r\n\r\n    ");

                zone.OpenComponent<BoiteJaune>(26);
                zone.AddComponentParameter(27, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
                zone.AddAttribute(28, "ChildContent", (RenderFragment)(boite =>
                {
                    boite.AddContent(29, (MarkupString)TR063_boiteJaune1Contenu.Localized);
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(30, "\r\n\r\n    ");

                zone.OpenComponent<ZoneFondBlanc>(31);
                zone.AddAttribute(32, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    // The translated content sits inside an ol. If it holds li items, they are
                    // numbered from 10, so the first reads 10 and the second 11.
                    fondBlanc.OpenElement(33, "ol");
                    fondBlanc.AddAttribute(34, "start", "10");
                    fondBlanc.AddContent(35, (MarkupString)TR063_fondBlanc2Contenu.Localized);
                    fondBlanc.CloseElement();
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(36, "\r\n\r\n    ");

                zone.OpenComponent<Precision>(37);
                zone.AddComponentParameter(38, "Type", Precision.TypePrecision.Mot);
                zone.AddComponentParameter(39, "Mot", TR063_precision2Mot.Localized);
                zone.AddComponentParameter(40, "Texte", TR063_precision2Texte.Localized);
                zone.CloseComponent();
                zone.AddMarkupContent(41, "\r\n\r\n    ");

                // EnAttendantSecours gets no parameters. It is emitted last, so it follows every
                // other block in the zone.
                zone.OpenComponent<EnAttendantSecours>(42);
                zone.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
