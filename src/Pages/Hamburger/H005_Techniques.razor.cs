/*
 * Renders a page with a localized title and a vertical list of grey navigation buttons, one per
 * first-aid technique. The constructor wraps each resource lookup in a deferred lambda, because
 * the injected resource manager is not yet assigned when the constructor runs. OnInitializedAsync
 * reads each string once to build the techniques list and sorts it. BuildRenderTree then walks
 * that list, so the buttons show the language that was active at initialization.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Composants.Entites;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Hamburger
{
    [Route("/H005_Techniques")]
    //Techniques
    public class H005_Techniques : ComponentBase
    {
        #region Injections
        [Inject]
        private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private DBContext _context { get; set; }

        /// <summary>
        /// The only injected member this page uses; each LocalizedString lambda reads it at call
        /// time, so it must be assigned before any Localized value is requested.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }
        #endregion

        #region Deifinition des constantes multilangues
         // Titres et contenus multilangues
        public LocalizedString H005_titre { get; }
        public LocalizedString H005_adminnaloxone { get; }
        public LocalizedString H005_immobilisationmatelas { get; }
        public LocalizedString H005_immobilisation { get; }
        public LocalizedString H005_installationgarrot { get; }
        public LocalizedString H005_oxygenotherapie { get; }
        public LocalizedString H005_utilisationdefibrillateur { get; }
        
        #endregion

        #region Variables normaux
        /// <summary>
        /// Starts empty so BuildRenderTree can iterate it before it is filled; OnInitializedAsync
        /// replaces the whole list rather than appending to it.
        /// </summary>
        public List<Tech> techniques { get; set; } = new List<Tech>();
        #endregion

        #region Constructeurs
        public H005_Techniques()
        {
            // The lambda defers the lookup because _resourceManager is still null while the
            // constructor runs, so reading it here would throw. A null lookup result becomes an
            // empty string.
            H005_titre = new LocalizedString(() => _resourceManager["H005_Techniques-titre"] ?? "");
            H005_adminnaloxone = new LocalizedString(() => _resourceManager["H005_Techniques-adminnaloxone"] ?? "");
            H005_immobilisationmatelas = new LocalizedString(() => _resourceManager["H005_Techniques-immobilisationmatelas"] ?? "");
            H005_immobilisation = new LocalizedString(() => _resourceManager["H005_Techniques-immobilisation"] ?? "");
            H005_installationgarrot = new LocalizedString(() => _resourceManager["H005_Techniques-installationgarrot"] ?? "");
            H005_oxygenotherapie = new LocalizedString(() => _resourceManager["H005_Techniques-oxygenotherapie"] ?? "");
            H005_utilisationdefibrillateur = new LocalizedString(() => _resourceManager["H005_Techniques-utilisationdefibrillateur"] ?? "");
        }
        #endregion

        #region Rendu
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "H005_Techniques");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // The cast to MarkupString inserts the resource text as raw HTML instead of
                // escaping it.
                titre.AddContent(3, (MarkupString)H005_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");
            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(7, "div");
                zone.AddAttribute(8, "class", "app-question-reponses-liens mb-3");
                zone.OpenElement(9, "ul");
                zone.AddAttribute(10, "class", "nav flex-column row-gap-3");
                // Sequence numbers 11 to 17 repeat on every iteration because they identify this
                // code position. With no key set, items are matched by their index when the list
                // changes.
                foreach (var tech in techniques)
                {
                    zone.OpenElement(11, "li");
                    zone.AddAttribute(12, "class", "nav-item");
                    zone.OpenComponent<NavBouton>(13);
                    zone.AddComponentParameter(14, "Type", NavBouton.TypeNavBouton.Gris);
                    zone.AddComponentParameter(15, "Href", tech.Lien);
                    zone.AddAttribute(16, "ChildContent", (RenderFragment)(bouton =>
                    {
                        bouton.AddContent(17, tech.Titre);
                    }));
                    zone.CloseComponent();
                    zone.CloseElement();
                }
                zone.CloseElement();
                zone.CloseElement();
            }));
            builder.CloseComponent();
        }
        #endregion

        #region Initialize

        protected override async Task OnInitializedAsync()
        {
            // Each Titre is read from Localized once here, so a later language change does not
            // update the button labels until the component is initialized again.
            techniques = new List<Tech>()
            {
                new Tech(){Titre = H005_immobilisationmatelas.Localized, Lien= "T002_ImmoMat"},
                new Tech(){Titre = H005_adminnaloxone.Localized, Lien= "T001_AdmNal"},
                new Tech(){Titre =H005_immobilisation.Localized, Lien= "T003_ImmoPlan"},
                new Tech(){Titre =H005_installationgarrot.Localized, Lien= "T004_InstGar"},
                new Tech(){Titre =H005_oxygenotherapie.Localized, Lien= "T005_Oxyg"},
                new Tech(){Titre =H005_utilisationdefibrillateur.Localized, Lien= "T006_UtilDea"},
            };




            // List.Sort() uses Tech's default comparer, so the display order comes from that
            // comparison, not from the order written above.
            techniques.Sort();


        }

        #endregion
    }
}
