/*
 * Exposes the localized texts of the page routed at /TR019_ObstrIncons as read-only properties for
 * its markup to bind. Each property wraps a lambda that reads one resource key from the injected
 * resource manager only when the text is requested. A key that resolves to null gives an empty
 * string.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using LocalizationResourceManager.Maui;
using Secourisme.Resources.Languages;
using Secourisme.Data;
using Microsoft.JSInterop;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Traumatique.Inconscient
{
    [Route("/TR019_ObstrIncons")]
    public partial class TR019_ObstrIncons : ComponentBase
    {

        /// <summary>
        /// These are set by injection after construction, so they are null inside the constructor.
        /// </summary>
        [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; } 
        [Inject] private DBContext _context { get; set; }
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }


        /// <summary>
        /// Get-only: the constructor assigns each wrapper once.
        /// </summary>
        public LocalizedString TR019_titre { get; }
        public LocalizedString TR019_precision { get; }
        public LocalizedString TR019_fondBlancContenu1 { get; }
        public LocalizedString TR019_fondBlancContenu2 { get; }
        public LocalizedString TR019_fondBlancContenu3 { get; }
        public LocalizedString TR019_fondBlancContenu4 { get; }
        public LocalizedString TR019_fondBlancContenu5 { get; }




        public TR019_ObstrIncons()
        {

            // Reading _resourceManager is deferred to the lambda because the property is not yet
            // injected. Calling it here would throw.
            TR019_titre = new(() => _resourceManager["TR019_ObstrIncons-titre"] ?? "");
            TR019_precision = new(() => _resourceManager["TR019_ObstrIncons-precision"] ?? "");
            TR019_fondBlancContenu1 = new(() => _resourceManager["TR019_ObstrIncons-fondblanc-contenu1"] ?? "");
            TR019_fondBlancContenu2 = new(() => _resourceManager["TR019_ObstrIncons-fondblanc-contenu2"] ?? "");
            TR019_fondBlancContenu3 = new(() => _resourceManager["TR019_ObstrIncons-fondblanc-contenu3"] ?? "");
            TR019_fondBlancContenu4 = new(() => _resourceManager["TR019_ObstrIncons-fondblanc-contenu4"] ?? "");
            TR019_fondBlancContenu5 = new(() => _resourceManager["TR019_ObstrIncons-fondblanc-contenu5"] ?? "");
            

     
        }

    }
}
