/*
 * Renders a routed page of localized content inside ZoneContenu in a fixed order: a Precision of
 * type Crochet, an h2 subheading, a white panel holding an ordered list, a Precision of type Mot,
 * a BoiteJaune without title and finally EnAttendantSecours. The panel and box bodies are passed
 * as nested RenderFragment lambdas. Every text comes from a LocalizedString built in the
 * constructor, whose lambda queries the injected resource manager only when rendering reads
 * Localized.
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
    [Route("/M056_IncASAtlConChaleurFin")]
    public class M056_IncASAtlConChaleurFin : ComponentBase
    {
        /// <summary>
        /// Sequence numbers 0 to 31 are literals that never repeat, even inside the nested
        /// fragments. The renderer relies on them to pair frames across renders, so keep them
        /// unique and unchanged when editing.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "M056_IncASAtlConChaleurFin // b70");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
                titre.AddContent(3, (MarkupString)M056_titre.Localized)));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                // Texte receives the localized string as an ordinary parameter rather than as
                // MarkupString, so how its markup is treated is up to Precision.
                contenu.AddComponentParameter(9, "Texte", M056_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                // The MarkupString cast inserts the resource entry as raw HTML inside the h2.
                contenu.AddContent(13, (MarkupString)M056_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
                {
                    zone.OpenElement(17, "ol");
                    // With start set to 7, the browser numbers the first item 7. Three li elements
                    // in the entry therefore show as 7, 8 and 9. The entry is placed as markup
                    // directly inside the ol, so it has to carry its own li tags.
                    zone.AddAttribute(18, "start", "7");
                    zone.AddContent(19, (MarkupString)M056_zoneblanc.Localized);
                    zone.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(20, "\r\n\r\n    ");

                contenu.OpenComponent<Precision>(21);
                contenu.AddComponentParameter(22, "Type", Precision.TypePrecision.Mot);
                // Mot comes from a key shared with other pages, while Texte uses a key specific to
                // this page.
                contenu.AddComponentParameter(23, "Mot", M056_precision_mot.Localized);
                contenu.AddComponentParameter(24, "Texte", M056_precision_contenu.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(25, "\r\n\r\n    ");

                contenu.OpenComponent<BoiteJaune>(26);
                contenu.AddComponentParameter(27, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
                contenu.AddAttribute(28, "ChildContent", (RenderFragment)(boite =>
                    boite.AddContent(29, (MarkupString)M056_boitejaune.Localized)));
                contenu.CloseComponent();
                contenu.AddMarkupContent(30, "\r\n\r\n    ");

                // Opened with no parameters or child content, so this page passes nothing to it.
                contenu.OpenComponent<EnAttendantSecours>(31);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }

        public LocalizedString M056_titre { get; set; }
        public LocalizedString M056_precision { get; set; }
        public LocalizedString M056_soustitre { get; set; }
        public LocalizedString M056_zoneblanc { get; set; }
        public LocalizedString M056_precision_mot { get; set; }
        public LocalizedString M056_precision_contenu { get; set; }
        public LocalizedString M056_boitejaune { get; set; }

        public M056_IncASAtlConChaleurFin()
        {
            // The title and subheading read shared Commun keys, and the rest read keys prefixed
            // with this page's name. Each lambda captures this, so _resourceManager is read only
            // after injection has set it, and a null lookup becomes an empty string.
            M056_titre = new LocalizedString(() => _resourceManager["Commun_IncResAppSec-titre"] ?? "");
            M056_precision = new LocalizedString(() => _resourceManager["M056_IncASAtlConChaleurFin-precision"] ?? "");
            M056_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            M056_zoneblanc = new LocalizedString(() => _resourceManager["M056_IncASAtlConChaleurFin-zoneblanc-contenu"] ?? "");
            M056_precision_mot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            M056_precision_contenu = new LocalizedString(() => _resourceManager["M056_IncASAtlConChaleurFin-precision-contenu"] ?? "");
            M056_boitejaune = new LocalizedString(() => _resourceManager["M056_IncASAtlConChaleurFin-boitejaune-contenu"] ?? "");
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
