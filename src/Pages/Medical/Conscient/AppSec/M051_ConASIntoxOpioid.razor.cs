/*
 * Renders a fixed page by writing the Blazor render tree by hand. After the title and a bracketed
 * note, it shows a yellow box, an intervention heading, and two numbered lists starting at 6 and
 * 8. Each list is followed by a green navigation button to another page. The page ends with an
 * emergency-call button, three notes and a dialog. All text comes from LocalizedString properties
 * whose lambdas call the injected ILocalizationResourceManager only when BuildRenderTree reads
 * them. Several keys prefixed "Commun" are shared with the other pages shown.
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
    /// Registers the page at this fixed path with no route parameters. The first green button's
    /// link below embeds this same route name, so renaming the route means updating that Href too.
    /// </summary>
    [Route("/M051_ConASIntoxOpioid")]
    public class M051_ConASIntoxOpioid : ComponentBase
    {
        // ℹ️ Localisation sous Razor
        // https://learn.microsoft.com/en-us/aspnet/core/blazor/globalization-localization?view=aspnetcore-8.0#language-resource-files-and-strings

        // Localisation
        [Inject] private IStringLocalizer<Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        [Inject] DBContext _context { get; set; }
        /// <summary>
        /// This is read only from the LocalizedString lambdas at render time, after Blazor has
        /// injected it; no lookup runs during construction.
        /// </summary>
        [Inject] ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] NavigationManager _navigationManager { get; set; }


        // __ Localisation ___________________________________________________
        public LocalizedString M051_titre { get; }
        public LocalizedString M051_precision { get; }
        public LocalizedString M051_boiteJaune1Titre { get; }
        public LocalizedString M051_boiteJaune1Contenu { get; }
        public LocalizedString M051_soustitre { get; }
        public LocalizedString M051_zoneblanc1Contenu { get; }
        /// <summary>
        /// These two strings are the labels of the two green NavBouton links, and both come from
        /// shared "Commun-NavBtn" keys.
        /// </summary>
        public LocalizedString M051_navBoutonVert1 { get; }
		public LocalizedString M051_zoneblanc2Contenu { get; }
		public LocalizedString M051_navBoutonVert2 { get; }
		/// <summary>
		/// These two strings feed the Precision of type Mot: the first is its Mot parameter and the
		/// second its Texte.
		/// </summary>
		public LocalizedString M051_precisionMot { get; }
		public LocalizedString M051_precisionContenu { get; }

        /// <summary>
        /// Each property stores a lambda so that the resource lookup waits until rendering. At
        /// construction time _resourceManager has not been injected yet, and reading it directly
        /// would fail.
        /// </summary>
        public M051_ConASIntoxOpioid()
        {

            M051_titre = new LocalizedString(() =>
            {
                // This key is also used by M050 and M052, so all three pages share one title text.
                return _resourceManager["Commun_ConscAS-titre"] ?? "";
            });
            M051_precision = new LocalizedString(() =>
            {
                return _resourceManager["M051_ConASIntoxOpioid-precision"] ?? "";
            });
            M051_boiteJaune1Titre = new LocalizedString(() =>
            {
                return _resourceManager["Commun-MedASIntoxOpioid-boitejaune-titre"] ?? "";
            });
            M051_boiteJaune1Contenu = new LocalizedString(() =>
            {
                return _resourceManager["Commun-MedASIntoxOpioid-boitejaune-contenu"] ?? "";
            });
            M051_soustitre = new LocalizedString(() =>
            {
                return _resourceManager["Commun-intervention"] ?? "";
            });
            M051_zoneblanc1Contenu = new LocalizedString(() =>
            {
                return _resourceManager["M051_ConASIntoxOpioid-zoneblanc1-contenu"] ?? "";
            });
            M051_navBoutonVert1 = new LocalizedString(() =>
            {
                // When the key resolves to null, the empty string keeps the button label from
                // becoming null content.
                return _resourceManager["Commun-NavBtn-naloxone"] ?? "";
			});
            M051_zoneblanc2Contenu = new LocalizedString(() =>
            {
                return _resourceManager["M051_ConASIntoxOpioid-zoneblanc2-contenu"] ?? "";
            });
            M051_navBoutonVert2 = new LocalizedString(() =>
            {
                return _resourceManager["Commun-NavBtn-reancardioresp"] ?? "";
            });
            M051_precisionMot = new LocalizedString(() =>
            {
                return _resourceManager["Commun-note"] ?? "";
            });
            M051_precisionContenu = new LocalizedString(() =>
            {
                return _resourceManager["Commun-MedASIntoxOpioid-precision-contenu"] ?? "";
            });

        }

        /// <summary>
        /// Sequence numbers run from 0 to 72 as fixed literals in source order, including inside
        /// the nested lambdas. Blazor uses them to match nodes between renders, so they must not be
        /// computed, reused or reordered.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            // This page identifier is passed to TitrePage verbatim.
            builder.AddComponentParameter(1, "nomPage", "M051_ConASIntoxOpioid // b57.2");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // The MarkupString cast renders the title resource as raw HTML rather than escaped
                // text.
                titre.AddContent(3, (MarkupString)M051_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", M051_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n    ");

                contenu.OpenComponent<BoiteJaune>(11);
                contenu.AddComponentParameter(12, "Type", BoiteJaune.TypeBoiteJaune.H2);
                contenu.AddComponentParameter(13, "Titre", M051_boiteJaune1Titre.Localized);
                contenu.AddAttribute(14, "ChildContent", (RenderFragment)(boite =>
                {
                    boite.AddContent(15, (MarkupString)M051_boiteJaune1Contenu.Localized);
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(16, "\r\n\r\n    ");

                contenu.OpenElement(17, "h2");
                contenu.AddAttribute(18, "class", "app-fs-4");
                // Passed as a plain string, the subtitle is HTML-encoded, unlike the MarkupString
                // contents around it.
                contenu.AddContent(19, M051_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(20, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(21);
                contenu.AddAttribute(22, "ChildContent", (RenderFragment)(zone1 =>
                {
                    zone1.OpenElement(23, "ol");
                    // The first list starts numbering at 6. The second list below starts at 8, so
                    // together they read as one continuous sequence split by the naloxone button.
                    zone1.AddAttribute(24, "start", "6");
                    zone1.AddContent(25, (MarkupString)M051_zoneblanc1Contenu.Localized);
                    zone1.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(26, "\r\n\r\n    ");

                // The div, ul and li are opened in that order. The three CloseElement calls after
                // the NavBouton closes must match them one for one, or the tree becomes unbalanced
                // and later siblings end up nested inside the li.
                contenu.OpenElement(27, "div");
                contenu.AddAttribute(28, "class", "app-question-reponses-liens mb-3");
                contenu.OpenElement(29, "ul");
                contenu.AddAttribute(30, "class", "nav flex-column row-gap-3");
                contenu.OpenElement(31, "li");
                contenu.AddAttribute(32, "class", "nav-item");
                contenu.OpenComponent<NavBouton>(33);
                contenu.AddComponentParameter(34, "Type", NavBouton.TypeNavBouton.Vert);
                // This is a relative link whose second segment is this page's own route name. The
                // same target page is reached with different trailing segments from different
                // callers.
                contenu.AddComponentParameter(35, "Href", "MT001_AdmNaloxone/M051_ConASIntoxOpioid");
                contenu.AddAttribute(36, "ChildContent", (RenderFragment)(bouton1 =>
                {
                    bouton1.AddContent(37, M051_navBoutonVert1.Localized);
                }));
                contenu.CloseComponent();
                contenu.CloseElement();
                contenu.CloseElement();
                contenu.CloseElement();
                contenu.AddMarkupContent(38, "\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(39);
                contenu.AddAttribute(40, "ChildContent", (RenderFragment)(zone2 =>
                {
                    zone2.OpenElement(41, "ol");
                    // start="8" continues the numbering from the first list.
                    zone2.AddAttribute(42, "start", "8");
                    zone2.AddContent(43, (MarkupString)M051_zoneblanc2Contenu.Localized);
                    zone2.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(44, "\r\n\r\n    ");

                contenu.OpenElement(45, "div");
                contenu.AddAttribute(46, "class", "app-question-reponses-liens mb-3");
                contenu.OpenElement(47, "ul");
                contenu.AddAttribute(48, "class", "nav flex-column row-gap-3");
                contenu.OpenElement(49, "li");
                contenu.AddAttribute(50, "class", "nav-item");
                contenu.OpenComponent<NavBouton>(51);
                contenu.AddComponentParameter(52, "Type", NavBouton.TypeNavBouton.Vert);
                // This is a relative link to the target page, with a fixed "12" segment passed as
                // written.
                contenu.AddComponentParameter(53, "Href", "MT002_ReanCardioResp/12");
                contenu.AddAttribute(54, "ChildContent", (RenderFragment)(bouton2 =>
                {
                    bouton2.AddContent(55, M051_navBoutonVert2.Localized);
                }));
                contenu.CloseComponent();
                contenu.CloseElement();
                contenu.CloseElement();
                contenu.CloseElement();
                contenu.AddMarkupContent(56, "\r\n\r\n    ");

                contenu.OpenComponent<BoutonUrgence>(57);
                // Only the Type is set, so the call target and label depend on what BoutonUrgence
                // does for Appel911.
                contenu.AddComponentParameter(58, "Type", BoutonUrgence.TypeBoutonUrgence.Appel911);
                contenu.CloseComponent();
                contenu.AddMarkupContent(59, "   \r\n\r\n    ");

                contenu.OpenComponent<Precision>(60);
                // The Mot variant is the only Precision on this page that receives both a Mot and
                // a Texte.
                contenu.AddComponentParameter(61, "Type", Precision.TypePrecision.Mot);
                contenu.AddComponentParameter(62, "Mot", M051_precisionMot.Localized);
                contenu.AddComponentParameter(63, "Texte", M051_precisionContenu.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(64, "\r\n\r\n    ");

                contenu.OpenComponent<Precision>(65);
                // The Oeil and ServicesPrehospitaliers variants get no text from this page; what
                // they show is decided inside Precision by their Type.
                contenu.AddComponentParameter(66, "Type", Precision.TypePrecision.Oeil);
                contenu.CloseComponent();
                contenu.AddMarkupContent(67, "\r\n    ");

                contenu.OpenComponent<Precision>(68);
                contenu.AddComponentParameter(69, "Type", Precision.TypePrecision.ServicesPrehospitaliers);
                contenu.CloseComponent();
                contenu.AddMarkupContent(70, "\r\n    ");

                contenu.OpenComponent<Modale>(71);
                // The dialog is created with only its Type. No Id or content is passed from this
                // page.
                contenu.AddComponentParameter(72, "Type", Modale.TypeModale.ABC);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
