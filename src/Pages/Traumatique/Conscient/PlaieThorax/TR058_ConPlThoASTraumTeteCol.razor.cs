/*
 * Renders the Blazor page for a conscious trauma case with a thoracic wound and head or neck
 * trauma. It follows the hemorrhage page's layout up to the numbered intervention list. After that
 * come a yellow box with two green navigation buttons, an exclamation-style precision note and an
 * EnAttendantSecours component. Texts are LocalizedString delegates set up in the constructor and
 * evaluated through Localized during BuildRenderTree, so a culture change shows on the next
 * render. AjouterNavBouton writes one button and uses five sequence numbers per call, and callers
 * space their sequence arguments to match.
 */
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using SQLite;

namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax
{
    [Route("/TR058_ConPlThoASTraumTeteCol")]
    public class TR058_ConPlThoASTraumTeteCol : ComponentBase
    {
        #region Déclaration variable

        /// <summary>
        /// This is a deferred lookup. Its key, together with the accordion heading and subtitle
        /// keys, is shared with the hemorrhage page, so those three texts are identical on both
        /// pages.
        /// </summary>
        public LocalizedString TR058_titre { get; }

        public LocalizedString TR058_precision1 { get; }

        public LocalizedString TR058_accordeonTitre { get; }

        public LocalizedString TR058_accordeonContenu { get; }

        public LocalizedString TR058_soustitre { get; }

        public LocalizedString TR058_fondBlancContenu { get; }

        /// <summary>
        /// The yellow-box heading and body are not child content. They go to NavBoutonBloc as its
        /// Titre and ContenuBoiteJaune parameters.
        /// </summary>
        public LocalizedString TR058_boiteJauneSurTitre { get; }

        public LocalizedString TR058_boiteJauneContenu { get; }

        public LocalizedString TR058_navBouton1 { get; }

        public LocalizedString TR058_navBouton2 { get; }

        /// <summary>
        /// Reads the shared Commun-repondre key and is shown in the exclamation-style Precision
        /// near the end of the page.
        /// </summary>
        public LocalizedString TR058_precision2Texte { get; }

        [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = null!;
        [Inject] private IJSRuntime JSRuntime { get; set; } = null!;
        [Inject] private DBContext _context { get; set; } = null!;
        /// <summary>
        /// This is set by injection after construction, so only the deferred lambdas below may use
        /// it.
        /// </summary>
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; } = null!;
        [Inject] private NavigationManager _navigationManager { get; set; } = null!;

        #endregion

        #region Constructor and methods

        /// <summary>
        /// The constructor only stores lambdas. Resources are looked up when each Localized is
        /// read, after injection has set _resourceManager.
        /// </summary>
        public TR058_ConPlThoASTraumTeteCol()
        {
            TR058_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");

            TR058_precision1 = new LocalizedString(() =>
                _resourceManager["TR058_ConPlThoASTraumTeteCol-precision1"] ?? "");

            // There is no null fallback, so a missing key gives "<b></b>" through string
            // concatenation.
            TR058_accordeonTitre =
                new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");

            TR058_accordeonContenu =
                new LocalizedString(() =>
                    _resourceManager["Commun-TraumTeteCol-accordeon-contenu"] ?? "");

            TR058_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");

            TR058_fondBlancContenu =
                new LocalizedString(() =>
                    _resourceManager["Commun-TraumTeteCol-fondBlanc-contenu"] ?? "");

            TR058_boiteJauneSurTitre =
                new LocalizedString(() => _resourceManager["Commun-TraumTeteCol-boitejaune-surtitre"] ?? "");

            TR058_boiteJauneContenu =
                new LocalizedString(() => _resourceManager["Commun-TraumTeteCol-boitejaune-contenu"] ?? "");

            TR058_navBouton1 = new LocalizedString(() => _resourceManager["Commun-TraumTeteCol-navbouton1"] ?? "");

            TR058_navBouton2 = new LocalizedString(() => _resourceManager["Commun-TraumTeteCol-navbouton2"] ?? "");

            TR058_precision2Texte = new LocalizedString(() => _resourceManager["Commun-repondre"] ?? "");
        }

        /// <summary>
        /// Fixed, increasing sequence literals identify each frame across renders, and each Open
        /// has its Close on the same builder. The block order here is the order shown on screen.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR058_ConPlThoASTraumTeteCol // b101");
            builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
                titre.AddContent(3, new MarkupString(TR058_titre.Localized))));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", new RenderFragment(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR058_precision1.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenComponent<Accordeon>(11);
                contenu.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
                contenu.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
                contenu.AddComponentParameter(14, "Titre", TR058_accordeonTitre.Localized);
                contenu.AddAttribute(15, "ChildContent", new RenderFragment(accordeon =>
                    accordeon.AddContent(16, new MarkupString(TR058_accordeonContenu.Localized))));
                contenu.CloseComponent();
                contenu.AddMarkupContent(17, "\r\n\r\n    ");

                contenu.OpenElement(18, "h2");
                contenu.AddAttribute(19, "class", "app-fs-4");
                contenu.AddContent(20, new MarkupString(TR058_soustitre.Localized));
                contenu.CloseElement();
                contenu.AddMarkupContent(21, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(22);
                contenu.AddAttribute(23, "ChildContent", new RenderFragment(fondBlanc =>
                {
                    fondBlanc.OpenElement(24, "ol");
                    // The numbering starts at 7, so the li items coming from the resource text are
                    // numbered 7, 8 and so on.
                    fondBlanc.AddAttribute(25, "start", "7");
                    fondBlanc.AddContent(26, new MarkupString(TR058_fondBlancContenu.Localized));
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(27, "\r\n\r\n    ");

                // This is a BoiteJaune block with Id nbb1. Its ChildContent carries only the
                // buttons, while the title and yellow-box text are passed as parameters.
                contenu.OpenComponent<NavBoutonBloc>(28);
                contenu.AddComponentParameter(29, "Type", NavBoutonBloc.TypeNavBoutonBloc.BoiteJaune);
                contenu.AddComponentParameter(30, "Id", "nbb1");
                contenu.AddComponentParameter(31, "Titre", TR058_boiteJauneSurTitre.Localized);
                contenu.AddComponentParameter(32, "ContenuBoiteJaune", TR058_boiteJauneContenu.Localized);
                // Each AjouterNavBouton call uses n to n+4. So the first button takes 34–38, the
                // markup takes 39, and the second button takes 40–44.
                contenu.AddAttribute(33, "ChildContent", new RenderFragment(boutons =>
                {
                    AjouterNavBouton(boutons, 34, "TRT002_ImmoPlan", TR058_navBouton1.Localized);
                    boutons.AddMarkupContent(39, "\r\n        ");
                    AjouterNavBouton(boutons, 40, "TRT003_ImmoMat", TR058_navBouton2.Localized);
                }));
                contenu.CloseComponent();
                // This number follows on from 45, just past the buttons' range. Adding a third
                // button means moving this number and all later ones beyond the new range.
                contenu.AddMarkupContent(45, "\r\n\r\n    ");

                contenu.OpenComponent<Precision>(46);
                contenu.AddComponentParameter(47, "Type", Precision.TypePrecision.Exclamation);
                contenu.AddComponentParameter(48, "Texte", TR058_precision2Texte.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(49, "\r\n\r\n    ");

                // Added with no parameters, so it renders with whatever defaults it defines.
                contenu.OpenComponent<EnAttendantSecours>(50);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Emits one green NavBouton whose label is ChildContent text rather than a parameter, and
        /// that text takes the fifth number, sequence + 4. AddContent with a plain string is
        /// HTML-encoded, unlike the MarkupString content elsewhere on the page.
        /// </summary>
        private static void AjouterNavBouton(RenderTreeBuilder builder, int sequence, string href, string texte)
        {
            builder.OpenComponent<NavBouton>(sequence);
            builder.AddComponentParameter(sequence + 1, "Type", NavBouton.TypeNavBouton.Vert);
            builder.AddComponentParameter(sequence + 2, "Href", href);
            builder.AddAttribute(sequence + 3, "ChildContent", new RenderFragment(bouton =>
                bouton.AddContent(sequence + 4, texte)));
            builder.CloseComponent();
        }

        #endregion
    }
}
