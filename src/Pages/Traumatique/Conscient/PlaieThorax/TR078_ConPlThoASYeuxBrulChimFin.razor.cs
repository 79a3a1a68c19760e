/*
 * Renders a fixed page at /TR078_ConPlThoASYeuxBrulChimFin from localized resources, in the same
 * layout as TR077. The constructor stores one deferred LocalizedString per key. BuildRenderTree
 * reads them while emitting a TitrePage title, then inside ZoneContenu a Crochet-type Precision,
 * an h2 heading, a ZoneFondBlanc ordered list, a Mot-type Precision and EnAttendantSecours. Its
 * list and note keys differ from TR077, and the title, heading and note-word keys are shared with
 * it.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Secourisme.Data;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

using Microsoft.Extensions.Localization;
using Secourisme.Resources.Languages;
using Secourisme.Components.Layout;
using Secourisme.Components.Composants;

namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax
{
    [Route("/TR078_ConPlThoASYeuxBrulChimFin")]
    public class TR078_ConPlThoASYeuxBrulChimFin : ComponentBase
    {
        //Variables.
        public LocalizedString TR078_titre { get; }
        /// <summary>
        /// Each property wraps a lookup; its text is fetched from the resource manager when
        /// .Localized is read.
        /// </summary>
        public LocalizedString TR078_soustitre { get; }
        public LocalizedString TR078_precision1 { get; }
        public LocalizedString TR078_fondBlancContenu { get; }
        public LocalizedString TR078_precisionMot { get; }
        public LocalizedString TR078_precision2 { get; }

        #region -- Récupération des ressources disponibles. --

        [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }

        #endregion

        /// <summary>
        /// Property injection happens after construction, so the lambdas only capture this and read
        /// _resourceManager later, at render time.
        /// </summary>
        public TR078_ConPlThoASYeuxBrulChimFin()
        {
            // The ?? "" here and below replaces a null lookup with an empty string.
            TR078_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");

            TR078_precision1 = new LocalizedString(() => _resourceManager["TR078_ConPlThoASYeuxBrulChimFin-precision1"] ?? "");

            TR078_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");

            // This key and the precision2 key use "Commun_" with an underscore, unlike the
            // hyphenated shared keys, so the exact spelling matters.
            TR078_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_ASYeuxBrulChimFin-fondblanc-contenu"] ?? "");

            TR078_precisionMot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            TR078_precision2 = new LocalizedString(() => _resourceManager["Commun_ASYeuxBrulChimFin-precision2"] ?? "");
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence literals from 0 to 26 identify each frame for diffing. When adding a frame,
            // give it a new, unique, increasing literal.
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR078_ConPlThoASYeuxBrulChimFin // b86");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // MarkupString makes the resource text render as raw HTML.
                titre.AddContent(3, (MarkupString)TR078_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR078_precision1.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                contenu.AddContent(13, (MarkupString)TR078_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(17, "ol");
                    // The ordered list is numbered from 7 rather than 1.
                    fondBlanc.AddAttribute(18, "start", "7");
                    fondBlanc.AddContent(19, (MarkupString)TR078_fondBlancContenu.Localized);
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(20, "\r\n\r\n    ");

                // The Mot type receives both Mot and Texte parameters.
                contenu.OpenComponent<Precision>(21);
                contenu.AddComponentParameter(22, "Type", Precision.TypePrecision.Mot);
                contenu.AddComponentParameter(23, "Mot", TR078_precisionMot.Localized);
                contenu.AddComponentParameter(24, "Texte", TR078_precision2.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(25, "\r\n\r\n    ");

                // EnAttendantSecours closes the content with no parameters.
                contenu.OpenComponent<EnAttendantSecours>(26);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
