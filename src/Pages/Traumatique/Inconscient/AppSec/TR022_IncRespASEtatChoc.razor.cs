/*
 * Renders a localized instruction page at its route by building the render tree by hand in
 * BuildRenderTree. The constructor binds ten resource keys to LocalizedString objects whose
 * lambdas query the injected resource manager when read. Rendering places each string, as
 * unencoded HTML, into a fixed series of blocks: the title, a bracketed note, a heading, a yellow
 * box, a navigation block with one green button, a numbered white panel, a labelled note, a second
 * yellow box and a closing component. Several keys use the Commun- prefix, and two of them also
 * appear in the TR021 page.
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

namespace Secourisme.Components.Pages.Traumatique.Inconscient.AppSec
{
    [Route("/TR022_IncRespASEtatChoc")]
    public class TR022_IncRespASEtatChoc : ComponentBase
    {
        [Inject]
        private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        IJSRuntime? JSRuntime { get; set; }

        [Inject]
        private DBContext _context { get; set; }

        /// <summary>
        /// This is the manager every LocalizedString lambda reads. It is injected after
        /// construction, so the constructor must only capture it inside lambdas and never read it
        /// directly.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }

        public LocalizedString TR022_titre { get; }
        public LocalizedString TR022_precision1 { get; }
        public LocalizedString TR022_soustitre { get; }
        public LocalizedString TR022_boiteJaune1Contenu { get; }
        public LocalizedString TR022_navBlocTitre { get; }
        public LocalizedString TR022_navBouton { get; }
        public LocalizedString TR022_fondBlancContenu { get; }
        public LocalizedString TR022_precisionMot { get; }
        public LocalizedString TR022_precision2Texte { get; }
        public LocalizedString TR022_boiteJaune2Contenu { get; }

        public TR022_IncRespASEtatChoc()
        {
            // Nothing is looked up here. Each lambda runs when Localized is read during rendering,
            // and a null lookup becomes an empty string.
            TR022_titre = new(() => _resourceManager["Commun-trau-IncRespire"] ?? "");
            TR022_precision1 = new(() => _resourceManager["TR022_IncRespASEtatChoc-precision1"] ?? "");
            TR022_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");
            TR022_boiteJaune1Contenu = new(() => _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "");
            TR022_navBlocTitre = new(() => _resourceManager["TR022_IncRespASEtatChoc-navbloc-titre"] ?? "");
            TR022_navBouton = new(() => _resourceManager["TR022_IncRespASEtatChoc-navbouton"] ?? "");
            TR022_fondBlancContenu = new(() => _resourceManager["TR022_IncRespASEtatChoc-fondblanc-contenu"] ?? "");
            TR022_precisionMot = new(() => _resourceManager["Commun-note"] ?? "");
            // Commun_ keys use an underscore rather than the hyphen used by Commun- keys. Either
            // spelling must match the resource entry exactly.
            TR022_precision2Texte = new(() => _resourceManager["Commun_AppSec-RienBoireManger"] ?? "");
            TR022_boiteJaune2Contenu = new(() => _resourceManager["Commun_IncResp-boitejaune-demeurer-urgence-DEA"] ?? "");
        }

        /// <summary>
        /// Sequence numbers run from 0 to 45 in source order, including inside nested fragments.
        /// The diffing algorithm ties each number to one position, so a reordered or inserted block
        /// needs fresh numbers to avoid mismatched updates.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR022_IncRespASEtatChoc // b114");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // MarkupString passes the translated text through as HTML, so tags inside the
                // resource are rendered, not shown as text.
                titre.AddContent(3, new MarkupString(TR022_titre.Localized));
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR022_precision1.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                contenu.AddContent(13, new MarkupString(TR022_soustitre.Localized));
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<BoiteJaune>(15);
                // The SansTitre variant receives only child content, so the box shows the resource
                // markup with no heading.
                contenu.AddComponentParameter(16, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
                contenu.AddAttribute(17, "ChildContent", (RenderFragment)(boite =>
                {
                    boite.AddContent(18, new MarkupString(TR022_boiteJaune1Contenu.Localized));
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(19, "\r\n\r\n    ");

                // The block's Titre is a plain localized string passed as a parameter, unlike
                // button and box content, which go through MarkupString.
                contenu.OpenComponent<NavBoutonBloc>(20);
                contenu.AddComponentParameter(21, "Titre", TR022_navBlocTitre.Localized);
                contenu.AddAttribute(22, "ChildContent", (RenderFragment)(bloc =>
                {
                    bloc.OpenComponent<NavBouton>(23);
                    bloc.AddComponentParameter(24, "Type", NavBouton.TypeNavBouton.Vert);
                    // Href is a bare route name without a leading slash. It must match the route
                    // attribute of the target page.
                    bloc.AddComponentParameter(25, "Href", "TR047_IncRespASEtChocHemorr");
                    bloc.AddAttribute(26, "ChildContent", (RenderFragment)(bouton =>
                    {
                        bouton.AddContent(27, new MarkupString(TR022_navBouton.Localized));
                    }));
                    bloc.CloseComponent();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(28, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(29);
                contenu.AddAttribute(30, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(31, "ol");
                    // start="7" makes the first li in the resource markup display as 7. Items must
                    // come from the resource because this ol has no literal children.
                    fondBlanc.AddAttribute(32, "start", "7");
                    fondBlanc.AddContent(33, new MarkupString(TR022_fondBlancContenu.Localized));
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(34, "\r\n\r\n    ");

                contenu.OpenComponent<Precision>(35);
                // Precision of type Mot gets a label and a text. The Crochet note earlier receives
                // only Texte.
                contenu.AddComponentParameter(36, "Type", Precision.TypePrecision.Mot);
                contenu.AddComponentParameter(37, "Mot", TR022_precisionMot.Localized);
                contenu.AddComponentParameter(38, "Texte", TR022_precision2Texte.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(39, "\r\n\r\n    ");

                contenu.OpenComponent<BoiteJaune>(40);
                contenu.AddComponentParameter(41, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
                // This second yellow box reuses the SansTitre style but reads a different key, so
                // its text is independent of the first box.
                contenu.AddAttribute(42, "ChildContent", (RenderFragment)(boite =>
                {
                    boite.AddContent(43, new MarkupString(TR022_boiteJaune2Contenu.Localized));
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(44, "\r\n\r\n    ");

                // Renders last, after every localized block, and gets no parameters.
                contenu.OpenComponent<EnAttendantSecours>(45);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
