/*
 * Renders a short, fixed page by building the Blazor render tree by hand. It shows a title, a
 * bracketed note, an intervention heading, a numbered list starting at 7, and a waiting-for-help
 * block. Its four strings are LocalizedString lambdas over the injected
 * ILocalizationResourceManager, and they are looked up only when BuildRenderTree reads Localized.
 */
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Extensions.Localization;
using Secourisme.Components.Composants;
using Microsoft.Maui.Storage;
using Secourisme.Components.Layout;
using Secourisme.Data;
using static System.Net.Mime.MediaTypeNames;

namespace Secourisme.Components.Pages.Medical.Conscient.AppSec
{
    /// <summary>
    /// The page is routed at this path with no parameters, so each visit renders the same layout.
    /// </summary>
    [Route("/M052_ConASAllergLocalFin")]
    public class M052_ConASAllergLocalFin : ComponentBase
    {
        // ℹ️ Localisation sous Razor
        // https://learn.microsoft.com/en-us/aspnet/core/blazor/globalization-localization?view=aspnetcore-8.0#language-resource-files-and-strings

        // Localisation
        [Inject] private IStringLocalizer<Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        [Inject] DBContext _context { get; set; }
        [Inject] ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] NavigationManager _navigationManager { get; set; }


        // __ Localisation ___________________________________________________
        public LocalizedString M052_titre { get; }
        public LocalizedString M052_precision { get; }
        public LocalizedString M052_soustitre { get; }
		public LocalizedString M052_zoneblancContenu { get; }

        /// <summary>
        /// The lookups are wrapped in lambdas because _resourceManager is injected only after
        /// construction; calling it here would find null.
        /// </summary>
        public M052_ConASAllergLocalFin()
        {

            M052_titre = new LocalizedString(() =>
            {
                // This title key is shared with M050 and M051.
                return _resourceManager["Commun_ConscAS-titre"] ?? "";
            });
            M052_precision = new LocalizedString(() =>
            {
                return _resourceManager["M052_ConASAllergLocalFin-precision"] ?? "";
            });
            M052_soustitre = new LocalizedString(() =>
            {
                return _resourceManager["Commun-intervention"] ?? "";
            });
            M052_zoneblancContenu = new LocalizedString(() =>
            {
                // A null lookup falls back to the empty string, so the list is still rendered,
                // just with no items.
                return _resourceManager["M052_ConASAllergLocalFin-zoneblanc-contenu"] ?? "";
            });

        }

        /// <summary>
        /// These hand-written sequence numbers (0 to 21) must stay constant and in source order so
        /// Blazor's diff can match nodes across renders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "M052_ConASAllergLocalFin // b62");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // The MarkupString cast inserts the title resource as raw HTML instead of encoded
                // text.
                titre.AddContent(3, (MarkupString)M052_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", M052_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                // As a plain string, the subtitle is HTML-encoded rather than treated as markup.
                contenu.AddContent(13, M052_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
                {
                    zone.OpenElement(17, "ol");
                    // Numbering starts at 7, so any li elements the raw markup supplies are shown
                    // as 7, 8 and onward.
                    zone.AddAttribute(18, "start", "7");
                    zone.AddContent(19, (MarkupString)M052_zoneblancContenu.Localized);
                    zone.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(20, "\r\n\r\n    ");

                // This block gets no parameters from this page and ends the content inside
                // ZoneContenu.
                contenu.OpenComponent<EnAttendantSecours>(21);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
