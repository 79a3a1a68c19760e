/*
 * Renders a localized notice with a URL substituted into it, followed by a RESET button. Clicking
 * the button stores "false" under the conditionsUtilisation preference and then calls the
 * JavaScript function naviguerOuverture. Localized strings are looked up lazily, since the
 * resource manager is injected only after the constructor runs.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Maui.Storage;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Hamburger
{
    [Route("/H007_AvisImp")]
    //Avis utile obligation impression prise de connaissance du manuel d'utilisation
    public class H007_AvisImp : ComponentBase
    {
        #region Injections
        [Inject]
        private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        /// <summary>
        /// Used only by ResetConditions to start the naviguerOuverture script.
        /// </summary>
        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private DBContext _context { get; set; }

        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }
        #endregion

        #region Deifinition des constantes multilangues
         // Titres et contenus multilangues
        public LocalizedString H007_titre { get; }
        public LocalizedString H007_contenu { get; }
        public LocalizedString H007_url { get; }
        #endregion

        #region Constructeurs
        public H007_AvisImp()
        {
            H007_titre = new LocalizedString(() => _resourceManager["H007_AvisImp-titre"] ?? "");
            H007_contenu = new LocalizedString(() => _resourceManager["H007_AvisImp-contenu"] ?? "");
            // Fills the {0} placeholder of H007_contenu when the notice is formatted.
            H007_url = new LocalizedString(() => _resourceManager["URL_ManuelSecourismeEnMilieuDeTravail"] ?? "");
        }
        #endregion

        #region Rendu
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "H007_AvisImp");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                titre.AddContent(3, (MarkupString)H007_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");
            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(7, "div");
                zone.AddAttribute(8, "class", "avisImp");
                // The formatted text is inserted as raw HTML. A brace in the content that is not a
                // valid placeholder makes string.Format throw FormatException.
                zone.AddContent(9, (MarkupString)string.Format(H007_contenu.Localized, H007_url.Localized));
                zone.CloseElement();
                zone.AddMarkupContent(10, "\r\n    ");
                zone.OpenElement(11, "div");
                // Bootstrap's d-none class keeps this button wrapper from being displayed for as
                // long as the class stays on it.
                zone.AddAttribute(12, "class", "text-center boutonConfirmation d-none");
                zone.OpenElement(13, "button");
                zone.AddAttribute(14, "id", "btnConditions");
                zone.AddAttribute(15, "type", "submit");
                zone.AddAttribute(16, "class", "transparent btn btn-success p-2 px-4 app-fs-3 fw-medium rounded-0");
                // Passing this as the receiver makes the component re-render after the handler
                // runs. ResetConditions takes no arguments, so the mouse event data is discarded.
                zone.AddAttribute(17, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ResetConditions));
                zone.AddContent(18, "RESET");
                zone.CloseElement();
                zone.CloseElement();
            }));
            builder.CloseComponent();
        }
        #endregion

        #region Methodes
        /// <summary>
        /// remise a zero des conditions d'utilisations
        /// </summary>
        protected void ResetConditions()

        {
            // Stores the text "false" rather than a bool value. The write completes synchronously
            // before the script call, so the new value is already saved when naviguerOuverture
            // starts.
            Preferences.Default.Set("conditionsUtilisation", "false");
            // The returned task isn't awaited, so ResetConditions returns before the script
            // finishes.
            JSRuntime.InvokeVoidAsync("naviguerOuverture");
        }
        #endregion
    }
}
