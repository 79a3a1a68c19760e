/*
 * Exposes the localized texts of the page routed at /TR018_ReanimIncons as read-only properties
 * for its markup to bind. Each property wraps a lambda that looks up one resource key on the
 * injected resource manager when the text is read, not when the component is built, so the text
 * follows the manager's current culture. A missing key yields an empty string, not null.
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
    [Route("/TR018_ReanimIncons")]
    public partial class TR018_ReanimIncons : ComponentBase
    {

        /// <summary>
        /// The framework injects these after the constructor has run, so the constructor itself
        /// cannot read any of them.
        /// </summary>
        [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; } 
        [Inject] private DBContext _context { get; set; }
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }


        /// <summary>
        /// Get-only, so each wrapper is set once in the constructor and never replaced; only the
        /// text it yields changes.
        /// </summary>
        public LocalizedString TR018_titre { get; }
        public LocalizedString TR018_precision1 { get; }
        public LocalizedString TR018_soustitre { get; }
        public LocalizedString TR018_fondBlancContenu1 { get; }
        public LocalizedString TR018_fondBlancContenu2 { get; }
        public LocalizedString TR018_fondBlancContenu3 { get; }
        public LocalizedString TR018_fondBlancContenu4 { get; }
        public LocalizedString TR018_fondBlancContenu5 { get; }
        public LocalizedString Commun_motNote { get; }
        public LocalizedString TR018_precision2Texte { get; }
        public LocalizedString TR018_boiteJauneTitre { get; }
        public LocalizedString TR018_boiteJauneContenu { get; }
        public LocalizedString TR018_precision3Texte { get; }





        public TR018_ReanimIncons()
        {

            // The lambda defers the lookup because _resourceManager is still null at this point,
            // and reading it directly would throw. The ?? "" turns a null lookup into an empty
            // string.
            TR018_titre = new(() => _resourceManager["TR018_ReanimIncons-titre"] ?? "");
            TR018_precision1 = new(() => _resourceManager["TR018_ReanimIncons-precision1-texte"] ?? "");
            // This key, and those behind Commun_motNote and TR018_boiteJauneTitre, lack the TR018
            // prefix, so a search for that prefix misses them.
            TR018_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");
            TR018_fondBlancContenu1 = new(() => _resourceManager["TR018_ReanimIncons-fondblanc-contenu1"] ?? "");
            TR018_fondBlancContenu2 = new(() => _resourceManager["TR018_ReanimIncons-fondblanc-contenu2"] ?? "");
            TR018_fondBlancContenu3 = new(() => _resourceManager["TR018_ReanimIncons-fondblanc-contenu3"] ?? "");
            TR018_fondBlancContenu4 = new(() => _resourceManager["TR018_ReanimIncons-fondblanc-contenu4"] ?? "");
            TR018_fondBlancContenu5 = new(() => _resourceManager["TR018_ReanimIncons-fondblanc-contenu5"] ?? "");
            Commun_motNote = new(() => _resourceManager["Commun-note"] ?? "");
            TR018_precision2Texte = new(() => _resourceManager["TR018_ReanimIncons-precision2-texte"] ?? "");
            TR018_boiteJauneTitre = new(() => _resourceManager["Commun_UtilisationDefibrillateurDEA"] ?? "");
            TR018_boiteJauneContenu = new(() => _resourceManager["TR018_ReanimIncons-boitejaune-contenu"] ?? "");
            TR018_precision3Texte = new(() => _resourceManager["TR018_ReanimIncons-precision3-texte"] ?? "");
            

     
        }

    }
}
