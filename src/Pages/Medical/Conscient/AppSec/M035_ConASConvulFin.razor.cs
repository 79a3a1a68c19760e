/*
 * Renders a fixed first-aid content page at /M035_ConASConvulFin by building its render tree in
 * code instead of Razor markup. Each visible string comes from the injected resource manager
 * through the LocalizedString properties, which BuildRenderTree reads as it emits a TitrePage
 * heading and then one ZoneContenu block. Inside that block, children appear in the order they are
 * emitted: a bracketed note, an accordion, two subtitled groups of white-background lists, a
 * labelled note and an EnAttendantSecours component. The page keeps no state between renders, so
 * each render rebuilds the same tree from the current resource values.
 */
using Secourisme.Data;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Resources.Languages;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Medical.Conscient.AppSec
{
    [Route("/M035_ConASConvulFin")]
    public class M035_ConASConvulFin : ComponentBase
    {
        [Inject]
        private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private DBContext _context { get; set; }

        /// <summary>
        /// The only injected service this page reads; every localized property below looks up its
        /// key here.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }

		#region Localisation

		/// <summary>
		/// Each read of a property builds a new LocalizedString around a lookup delegate, so the
		/// key is resolved only when BuildRenderTree reads Localized, and a lookup that yields null
		/// becomes an empty string through the ?? fallback. Keys prefixed Commun are shared:
		/// Commun_ConscAS-titre also titles M036 and M037, so editing such an entry changes several
		/// pages.
		/// </summary>
		public LocalizedString M035_accordtitre => new(() => _resourceManager["Commun-signes-symptomes-accordeon"] ?? "");

		public LocalizedString M035_accordcontenu => new(() => _resourceManager["M035_ConASConvulFin-accord-contenu"] ?? "");

        public LocalizedString M035_titre => new(() => _resourceManager["Commun_ConscAS-titre"] ?? "");

        public LocalizedString M035_precision1 => new(() => _resourceManager["M035_ConASConvulFin-precision1"] ?? "");

        public LocalizedString M035_soustitre => new(() => _resourceManager["Commun-intervention"] ?? "");

        public LocalizedString M035_soustitre2 => new(() => _resourceManager["Commun_MedASConvul-soustitre2"] ?? "");

        public LocalizedString M035_zoneblanc1 => new(() => _resourceManager["Commun_MedASConvul-zoneblanc1-contenu"] ?? "");

        public LocalizedString M035_zoneblanc2 => new(() => _resourceManager["Commun_MedASConvul-zoneblanc2-contenu"] ?? "");

        public LocalizedString M035_zoneblanc3 => new(() => _resourceManager["Commun_MedASConvul-zoneblanc3-contenu"] ?? "");

        public LocalizedString M035_precisionmot => new(() => _resourceManager["Commun-note"] ?? "");

        public LocalizedString M035_precision2 => new(() => _resourceManager["Commun_MedASConvul-precision2-contenu"] ?? "");

        #endregion

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are literals that rise in source order across the nested fragments.
            // The renderer compares successive renders by these numbers, so each new frame needs
            // its own fixed number and not a computed or reused one.
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "M035_ConASConvulFin // b50");
            builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
            {
                // MarkupString inserts the resource text as raw HTML, so tags inside a translation
                // render as elements instead of as escaped text.
                titre.AddContent(3, new MarkupString(M035_titre.Localized));
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", new RenderFragment(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", M035_precision1.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n    ");

                contenu.OpenComponent<Accordeon>(11);
                contenu.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
                contenu.AddComponentParameter(13, "Id", "accordeon1");
                contenu.AddComponentParameter(14, "Numerotation", "");
                contenu.AddComponentParameter(15, "Titre", M035_accordtitre.Localized);
                contenu.AddAttribute(16, "ChildContent", new RenderFragment(accordeon =>
                {
                    accordeon.AddContent(17, new MarkupString(M035_accordcontenu.Localized));
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(18, "\r\n\r\n    ");

                contenu.OpenElement(19, "h2");
                contenu.AddAttribute(20, "class", "app-fs-4");
                // A plain string passed to AddContent is HTML-encoded, so markup in this resource
                // entry would show as literal text.
                contenu.AddContent(21, M035_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(22, "\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(23);
                contenu.AddAttribute(24, "ChildContent", new RenderFragment(zone =>
                {
                    zone.OpenElement(25, "ol");
                    // The start attribute makes the browser number the first li 6, so any items
                    // supplied by the resource markup read 6, 7, 8 and so on.
                    zone.AddAttribute(26, "start", "6");
                    zone.AddContent(27, new MarkupString(M035_zoneblanc1.Localized));
                    zone.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(28, "\r\n\r\n    ");

                contenu.OpenElement(29, "h2");
                contenu.AddAttribute(30, "class", "app-fs-4");
                contenu.AddContent(31, M035_soustitre2.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(32, "\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(33);
                contenu.AddAttribute(34, "ChildContent", new RenderFragment(zone =>
                {
                    zone.OpenElement(35, "ul");
                    // The resource markup goes directly inside the ul, so any li items it contains
                    // become the bullet entries.
                    zone.AddContent(36, new MarkupString(M035_zoneblanc2.Localized));
                    zone.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(37, "\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(38);
                contenu.AddAttribute(39, "ChildContent", new RenderFragment(zone =>
                {
                    zone.OpenElement(40, "ol");
                    // This list always starts at 7, whatever the item count of the list that
                    // starts at 6, so adding items to that earlier resource does not shift this
                    // numbering.
                    zone.AddAttribute(41, "start", "7");
                    zone.AddContent(42, new MarkupString(M035_zoneblanc3.Localized));
                    zone.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(43, "\r\n    ");

                contenu.OpenComponent<Precision>(44);
                contenu.AddComponentParameter(45, "Type", Precision.TypePrecision.Mot);
                contenu.AddComponentParameter(46, "Mot", M035_precisionmot.Localized);
                contenu.AddComponentParameter(47, "Texte", M035_precision2.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(48, "\r\n    ");

                // Takes no parameters and closes the content zone, after every page-specific
                // block.
                contenu.OpenComponent<EnAttendantSecours>(49);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
