/*
 * Renders the /M037_ConASHypoFin content page by building its render tree directly in code. After
 * the TitrePage heading, one ZoneContenu holds, in display order, a bracketed note, an
 * intervention subtitle, a signs-and-symptoms accordion, a yellow box with an H2-type title, a
 * numbered white-background list and an EnAttendantSecours component. Each visible string is
 * looked up from the injected resource manager when BuildRenderTree reads the matching
 * LocalizedString property. A lookup that returns null shows as an empty string.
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
    [Route("/M037_ConASHypoFin")]
    public class M037_ConASHypoFin : ComponentBase
    {
        [Inject]
        private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private DBContext _context { get; set; }

        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }

		#region Localisation

		/// <summary>
		/// Each property wraps a lookup delegate, so the key is resolved when Localized is read
		/// during rendering, and the ?? fallback turns a null result into an empty string.
		/// </summary>
		public LocalizedString M037_titre => new(() => _resourceManager["Commun_ConscAS-titre"] ?? "");

		public LocalizedString M037_precision => new(() => _resourceManager["M037_ConASHypoFin-precision"] ?? "");

		public LocalizedString M037_soustitre => new(() => _resourceManager["Commun-intervention"] ?? "");

		public LocalizedString M037_accordeonTitre => new(() => _resourceManager["Commun-signes-symptomes-accordeon"] ?? "");

		public LocalizedString M037_accordeonContenu => new(() => _resourceManager["M037_ConASHypoFin-accordeon-contenu"] ?? "");

		/// <summary>
		/// The yellow box takes both its title and body from shared Commun-PossTraumaTeteCol
		/// entries, so their text is common to every page that uses those keys.
		/// </summary>
		public LocalizedString M037_boiteJauneTitre => new(() => _resourceManager["Commun-PossTraumaTeteCol-boitejaune-titre"] ?? "");

		public LocalizedString M037_boiteJauneContenu => new(() => _resourceManager["Commun-PossTraumaTeteCol-boitejaune-contenu"] ?? "");

		public LocalizedString M037_zoneblancContenu => new(() => _resourceManager["M037_ConASHypoFin-fondBlanc-contenu"] ?? "");

		#endregion

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The literal sequence numbers rise in source order through the nested fragments, and
            // the renderer compares renders by them, so a new frame needs its own fixed number.
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "M037_ConASHypoFin // b56");
            builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
            {
                titre.AddContent(3, new MarkupString(M037_titre.Localized));
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", new RenderFragment(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", M037_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                // The subtitle is passed as a plain string and is HTML-encoded, unlike the
                // MarkupString blocks that render resource text as raw markup.
                contenu.AddContent(13, M037_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n    ");

                contenu.OpenComponent<Accordeon>(15);
                contenu.AddComponentParameter(16, "Type", Accordeon.TypeAccordeon.Base);
                contenu.AddComponentParameter(17, "Id", "accordeon1");
                contenu.AddComponentParameter(18, "Numerotation", "");
                contenu.AddComponentParameter(19, "Titre", M037_accordeonTitre.Localized);
                contenu.AddAttribute(20, "ChildContent", new RenderFragment(accordeon =>
                {
                    // The accordion body is resource markup rendered as HTML.
                    accordeon.AddContent(21, new MarkupString(M037_accordeonContenu.Localized));
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(22, "\r\n\r\n    ");

                contenu.OpenComponent<BoiteJaune>(23);
                contenu.AddComponentParameter(24, "Type", BoiteJaune.TypeBoiteJaune.H2);
                contenu.AddComponentParameter(25, "Titre", M037_boiteJauneTitre.Localized);
                contenu.AddAttribute(26, "ChildContent", new RenderFragment(boite =>
                {
                    // The yellow box body is also inserted as raw HTML from the shared resource
                    // entry.
                    boite.AddContent(27, new MarkupString(M037_boiteJauneContenu.Localized));
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(28, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(29);
                contenu.AddAttribute(30, "ChildContent", new RenderFragment(zone =>
                {
                    zone.OpenElement(31, "ol");
                    // The start attribute makes the browser number the first li 6, so items
                    // supplied by the resource markup read 6, 7 and so on, rather than starting
                    // from 1.
                    zone.AddAttribute(32, "start", "6");
                    zone.AddContent(33, new MarkupString(M037_zoneblancContenu.Localized));
                    zone.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(34, "\r\n\r\n    ");

                // Takes no parameters and is emitted last, after every page-specific block.
                contenu.OpenComponent<EnAttendantSecours>(35);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
