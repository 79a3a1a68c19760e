/*
 * Renders a page with a localized title and one block of localized HTML describing first-aid kit
 * contents, with a localized URL substituted into it. All three strings use deferred lookups, so
 * the resource manager is read only when a Localized value is requested, after injection.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants.Entites;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Hamburger
{
    [Route("/H006_Trousses")]
    //Presentation du contenu des trousses petites et grandes
    public class H006_Trousses : ComponentBase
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
        public LocalizedString H006_titre { get; }
        public LocalizedString H006_contenu { get; }
        public LocalizedString H006_url { get; }
        #endregion



        #region Constructeurs
        public H006_Trousses()
        {
            H006_titre = new LocalizedString(() => _resourceManager["H006_Trousses-titre"] ?? "");
            H006_contenu = new LocalizedString(() => _resourceManager["H006_Trousses-contenu"] ?? "");
            // This key has no page prefix; its value fills the {0} placeholder in H006_contenu.
            H006_url = new LocalizedString(() => _resourceManager["URL_MaterielPremiersSecours"] ?? "");
        }
        #endregion

        #region Rendu
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // TitrePage receives the page name as nomPage and the localized title as child
            // content.
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "H006_Trousses");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                titre.AddContent(3, (MarkupString)H006_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");
            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone =>
            {
                // string.Format puts the URL at {0} in the content. A brace in the resource text
                // that is not a valid placeholder makes it throw FormatException. The result is
                // emitted as raw HTML, and an empty resource renders nothing in the zone.
                zone.AddContent(7, (MarkupString)string.Format(H006_contenu.Localized, H006_url.Localized));
            }));
            builder.CloseComponent();
        }
        #endregion
    }
}
