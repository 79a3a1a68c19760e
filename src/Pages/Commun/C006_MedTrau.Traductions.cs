/*
 * Holds the page's translated texts, built as LocalizedString values that look up their resource
 * key each time they are read.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Microsoft.Extensions.Localization;
using Secourisme.Resources.Languages;
using Secourisme.Data;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Commun
{
    /// <summary>
    /// Donner le type de pathologie (trauma ou médicale)
    /// </summary>
    public partial class C006_MedTrau
    {
        /*==========================================================================
                                    Propriétés
        ============================================================================*/
        [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime? JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }

        // Traductions
        public LocalizedString C006_titre { get; }
        public LocalizedString C006_precision { get; }
        public LocalizedString C006_question1 { get; }
        public LocalizedString C006_question1medical { get; }
        public LocalizedString C006_question1trauma { get; }
        
        
        /*==========================================================================
                                Constructeur / Initialisation
        ============================================================================*/
        #region Constructeur et initialisation

        public C006_MedTrau()
        {
            
            // Traduction
            C006_titre = new LocalizedString(() => _resourceManager["C006_MedTrau-titre"] ?? ""); 
            // Each text is a lambda rather than an immediate lookup, because injected properties
            // such as _resourceManager are set only after the constructor has run. A null lookup
            // result becomes an empty string.
            C006_precision = new LocalizedString(() => _resourceManager["C006_MedTrau-precision"] ?? ""); 
            C006_question1 = new LocalizedString(() => _resourceManager["C006_MedTrau-question1"] ?? "");
            // The property names drop the hyphens of the keys: C006_question1medical reads
            // "C006_MedTrau-question1-medical".
            C006_question1medical = new LocalizedString(() => _resourceManager["C006_MedTrau-question1-medical"] ?? "");
            C006_question1trauma = new LocalizedString(() => _resourceManager["C006_MedTrau-question1-trauma"] ?? "");

    }
        #endregion
    }

    
}
