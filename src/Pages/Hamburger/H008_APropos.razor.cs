/*
 * Renders an about page: a localized title, the app's version in italic grey text, then localized
 * HTML with a URL placed into it. The version comes from the platform at construction. The
 * localized strings are looked up lazily, once the resource manager has been injected.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Hamburger
{
    [Route("/H008_APropos")]
    //A propos
    public class H008_APropos : ComponentBase
    {
        #region Injections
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
        #endregion

        #region Deifinition des constantes multilangues
         // Titres et contenus multilangues
        public LocalizedString H008_titre { get; }
        public LocalizedString H008_contenu { get; }
        public LocalizedString H008_url { get; }
        #endregion

        #region Variables normaux
        /// <summary>
        /// The constructor replaces this initial value with the installed app's version string
        /// before the first render.
        /// </summary>
        public string NumVersion { get; set; } = "2.9.9";


        #endregion

        #region Constructeurs
        public H008_APropos()
        {
            H008_titre = new LocalizedString(() => _resourceManager["H008_APropos-titre"] ?? "");
            H008_contenu = new LocalizedString(() => _resourceManager["H008_APropos-contenu"] ?? "");
            H008_url = new LocalizedString(() => _resourceManager["URL_SecourismeEnMilieuDeTravail"] ?? "");
            // This can run in the constructor because AppInfo.Current is static platform data,
            // unlike the injected services, which are still unassigned at this point.
            NumVersion = AppInfo.Current.VersionString;
        }
        #endregion

        #region Rendu
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "H008_APropos");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                titre.AddContent(3, (MarkupString)H008_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");
            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(7, "p");
                zone.AddAttribute(8, "class", "text-black-50");
                zone.OpenElement(9, "i");
                zone.AddContent(10, "Version ");
                // Added as plain text, so the version string is HTML-escaped, unlike the content
                // below.
                zone.AddContent(11, NumVersion);
                zone.CloseElement();
                zone.CloseElement();
                // Markup whitespace separating the version paragraph from the content.
                zone.AddMarkupContent(12, "\r\n\r\n    ");
                // The same URL is passed twice, filling both {0} and {1} in H008_contenu. The
                // formatted text is rendered as raw HTML, and a brace that is not a valid
                // placeholder makes string.Format throw.
                zone.AddContent(13, (MarkupString)string.Format(H008_contenu.Localized, H008_url.Localized, H008_url.Localized));
            }));
            builder.CloseComponent();
        }
        #endregion
    }
}
