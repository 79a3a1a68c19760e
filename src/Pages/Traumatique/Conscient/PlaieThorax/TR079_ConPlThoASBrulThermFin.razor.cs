/*
 * Renders a fixed page at /TR079_ConPlThoASBrulThermFin from four localized resources. The
 * constructor stores deferred LocalizedString lookups, and BuildRenderTree reads them to emit a
 * TitrePage title. Inside ZoneContenu it emits a Crochet-type Precision, an h2 heading, a
 * ZoneFondBlanc ordered list and EnAttendantSecours. Compared with TR077 and TR078, it has no
 * Mot-type note and its list starts at 8.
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
    [Route("/TR079_ConPlThoASBrulThermFin")]
    public class TR079_ConPlThoASBrulThermFin : ComponentBase
    {
        //Variables.
        public LocalizedString TR079_titre { get; }
        /// <summary>
        /// The properties hold deferred lookups; .Localized fetches the current resource text.
        /// </summary>
        public LocalizedString TR079_precision { get; }
        public LocalizedString TR079_soustitre { get; }
        public LocalizedString TR079_fondBlancContenu { get; }

        #region -- Récupération des ressources disponibles. --

        [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }

        #endregion

        /// <summary>
        /// _resourceManager is injected only after this constructor runs, so it is read inside the
        /// lambdas and not here.
        /// </summary>
        public TR079_ConPlThoASBrulThermFin()
        {
            // The ?? "" turns a null lookup into an empty string, and the other three keys do the
            // same.
            TR079_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");

            TR079_precision = new LocalizedString(() => _resourceManager["TR079_ConPlThoASBrulThermFin-precision"] ?? "");

            TR079_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");

            // This key is prefixed "Comm-" rather than "Commun", so it must be spelled exactly
            // this way in the resources.
            TR079_fondBlancContenu = new LocalizedString(() => _resourceManager["Comm-BrulThermFin-fondblanc-contenu"] ?? "");
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence literals from 0 to 21 are fixed per frame for render diffing. New frames
            // need unique, increasing literals.
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR079_ConPlThoASBrulThermFin // b88");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // MarkupString makes the text render as HTML without escaping.
                titre.AddContent(3, (MarkupString)TR079_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR079_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                contenu.AddContent(13, (MarkupString)TR079_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(17, "ol");
                    // The start value "8" makes the list's first item number 8.
                    fondBlanc.AddAttribute(18, "start", "8");
                    fondBlanc.AddContent(19, (MarkupString)TR079_fondBlancContenu.Localized);
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(20, "\r\n\r\n    ");

                // EnAttendantSecours is the last frame, with no parameters.
                contenu.OpenComponent<EnAttendantSecours>(21);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
