/*
 * Renders a routed page whose localized sections appear in a fixed sequence within ZoneContenu: a
 * Precision of type Crochet, an h2 subheading, a white panel with an ordered list, a Precision of
 * type Mot, a BoiteJaune without title and EnAttendantSecours last. BuildRenderTree supplies the
 * panel and yellow box contents through nested RenderFragment lambdas. The constructor builds one
 * LocalizedString per text, and each one defers its lookup in the injected resource manager until
 * rendering reads Localized.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Secourisme.Components.Layout;
using Secourisme.Components.Composants;
using Microsoft.JSInterop;
using Secourisme.Resources.Languages;
using Secourisme.Data;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Medical.Inconscient.AppSec
{
    [Route("/M057_IncASAllergAnaphFin")]
    public class M057_IncASAllergAnaphFin : ComponentBase
    {
        /// <summary>
        /// Each frame gets a literal sequence number from 0 to 31, unique across all nested
        /// builders. The diff compares frames by these numbers, so reusing or computing them would
        /// make the renderer mismatch content between renders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "M057_IncASAllergAnaphFin // b71");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
                titre.AddContent(3, (MarkupString)M057_titre.Localized)));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                // Passed as a plain string parameter, not MarkupString, so Precision decides
                // whether tags in it are shown or interpreted.
                contenu.AddComponentParameter(9, "Texte", M057_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                // The subheading entry is cast to MarkupString, so its HTML is inserted as is.
                contenu.AddContent(13, (MarkupString)M057_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
                {
                    zone.OpenElement(17, "ol");
                    // The list begins counting at 7. For example, an entry with two li elements
                    // displays items 7 and 8. Because the entry is injected as raw markup inside
                    // the ol, it must provide the li elements itself.
                    zone.AddAttribute(18, "start", "7");
                    zone.AddContent(19, (MarkupString)M057_zoneblanc.Localized);
                    zone.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(20, "\r\n\r\n    ");

                contenu.OpenComponent<Precision>(21);
                contenu.AddComponentParameter(22, "Type", Precision.TypePrecision.Mot);
                // The note label comes from a key shared across pages, and the body comes from
                // this page's own key.
                contenu.AddComponentParameter(23, "Mot", M057_precision_mot.Localized);
                contenu.AddComponentParameter(24, "Texte", M057_precision_contenu.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(25, "\r\n\r\n    ");

                contenu.OpenComponent<BoiteJaune>(26);
                contenu.AddComponentParameter(27, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
                contenu.AddAttribute(28, "ChildContent", (RenderFragment)(boite =>
                    boite.AddContent(29, (MarkupString)M057_boitejaune.Localized)));
                contenu.CloseComponent();
                contenu.AddMarkupContent(30, "\r\n\r\n    ");

                // Rendered with no parameters or child content, so nothing from this page flows
                // into it.
                contenu.OpenComponent<EnAttendantSecours>(31);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }

        public LocalizedString M057_titre { get; set; }
        public LocalizedString M057_precision { get; set; }
        public LocalizedString M057_soustitre { get; set; }
        public LocalizedString M057_zoneblanc { get; set; }
        public LocalizedString M057_precision_mot { get; set; }
        public LocalizedString M057_precision_contenu { get; set; }
        public LocalizedString M057_boitejaune { get; set; }

        public M057_IncASAllergAnaphFin()
        {
            // Shared Commun keys give the title and subheading, and page-specific keys give the
            // remaining texts. The lambdas read _resourceManager only when invoked, after
            // injection. The ?? fallback keeps a null lookup from reaching the MarkupString casts.
            M057_titre = new LocalizedString(() => _resourceManager["Commun_IncResAppSec-titre"] ?? "");
            M057_precision = new LocalizedString(() => _resourceManager["M057_IncASAllergAnaphFin-precision"] ?? "");
            M057_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            M057_zoneblanc = new LocalizedString(() => _resourceManager["M057_IncASAllergAnaphFin-zoneblanc-contenu"] ?? "");
            M057_precision_mot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            M057_precision_contenu = new LocalizedString(() => _resourceManager["M057_IncASAllergAnaphFin-precision-contenu"] ?? "");
            M057_boitejaune = new LocalizedString(() => _resourceManager["M057_IncASAllergAnaphFin-boitejaune-contenu"] ?? "");
        }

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
    }
}
