/*
 * Builds a localized instruction page at its route directly in BuildRenderTree, without Razor
 * markup. The constructor wraps resource keys in LocalizedString objects whose lambdas query the
 * injected resource manager. Rendering reads each Localized value and places it as raw HTML into a
 * fixed sequence of blocks: the page title, a bracketed note, a heading, a numbered white panel, a
 * labelled note, a yellow box and a closing component.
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

namespace Secourisme.Components.Pages.Traumatique.Inconscient.AppSec
{
    [Route("/TR021_IncRespASEngelHypoFin")]
    public class TR021_IncRespASEngelHypoFin : ComponentBase
    {
        [Inject]
        private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        IJSRuntime? JSRuntime { get; set; }

        [Inject]
        private DBContext _context { get; set; }

        /// <summary>
        /// All text lookups go through this manager. Blazor sets injected properties only after the
        /// constructor runs, so the constructor stores lambdas that read it later instead of
        /// reading it directly.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }

        public LocalizedString TR021_titre { get; }
        public LocalizedString TR021_precision1 { get; }
        public LocalizedString TR021_soustitre { get; }
        public LocalizedString TR021_fondBlancContenu { get; }
        public LocalizedString TR021_precisionMot { get; }
        public LocalizedString TR021_precision2Texte { get; }
        public LocalizedString TR021_boiteJauneContenu { get; }

        public TR021_IncRespASEngelHypoFin()
        {
            // The lambda runs each time Localized is read, not here, so the current language is
            // used at render time. A null lookup becomes an empty string. Keys starting with
            // Commun- are also used by the TR022 page.
            TR021_titre = new(() => _resourceManager["Commun-trau-IncRespire"] ?? "");
            TR021_precision1 = new(() => _resourceManager["TR021_IncRespASEngelHypoFin-precision1"] ?? "");
            TR021_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");
            TR021_fondBlancContenu = new(() => _resourceManager["TR021_IncRespASEngelHypoFin-fondblanc-contenu"] ?? "");
            TR021_precisionMot = new(() => _resourceManager["Commun-note"] ?? "");
            TR021_precision2Texte = new(() => _resourceManager["Commun-EngHypoFin-precision2-texte"] ?? "");
            TR021_boiteJauneContenu = new(() => _resourceManager["TR021_IncRespASEngelHypoFin-boitejaune-contenu"] ?? "");
        }

        /// <summary>
        /// Sequence numbers 0 to 31 are constants in source order and keep counting inside nested
        /// fragments. Blazor's diffing matches frames by these numbers, so an added block needs new
        /// numbers, not reused ones.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            // The nomPage text is a fixed literal passed to TitrePage. It is not localized.
            builder.AddComponentParameter(1, "nomPage", "TR021_IncRespASEngelHypoFin // b113");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // MarkupString inserts the resource text as HTML without encoding, so translations
                // can carry their own tags.
                titre.AddContent(3, new MarkupString(TR021_titre.Localized));
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR021_precision1.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                contenu.AddContent(13, new MarkupString(TR021_soustitre.Localized));
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(17, "ol");
                    // start="7" numbers the first list item as 7. This only shows if the resource
                    // markup supplies li elements for the ol to number.
                    fondBlanc.AddAttribute(18, "start", "7");
                    fondBlanc.AddContent(19, new MarkupString(TR021_fondBlancContenu.Localized));
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(20, "\r\n\r\n    ");

                contenu.OpenComponent<Precision>(21);
                // The Mot variant takes both a Mot label and a Texte, while the Crochet note above
                // gets only Texte.
                contenu.AddComponentParameter(22, "Type", Precision.TypePrecision.Mot);
                contenu.AddComponentParameter(23, "Mot", TR021_precisionMot.Localized);
                contenu.AddComponentParameter(24, "Texte", TR021_precision2Texte.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(25, "\r\n\r\n    ");

                contenu.OpenComponent<BoiteJaune>(26);
                // SansTitre is passed, so the box receives only its child markup and no title
                // parameter.
                contenu.AddComponentParameter(27, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
                contenu.AddAttribute(28, "ChildContent", (RenderFragment)(boite =>
                {
                    boite.AddContent(29, new MarkupString(TR021_boiteJauneContenu.Localized));
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(30, "\r\n\r\n    ");

                // Ends the content zone with a component that gets no parameters.
                contenu.OpenComponent<EnAttendantSecours>(31);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
