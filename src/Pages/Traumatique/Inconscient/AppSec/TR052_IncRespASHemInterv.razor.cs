/*
 * Renders one page of the traumatic first-aid flow, for an unconscious victim who is breathing and
 * has a hemorrhage, reached at the route below. The constructor wraps each resource key in a
 * deferred lookup, and both render methods read those lookups every time they run. BuildRenderTree
 * draws the page title, then hands the body to BuildContenu. BuildContenu lays out, in order, a
 * note, a subheading, two numbered step lists, two blocks with one navigation button each, yellow
 * boxes, a waiting-for-help section and a shock-signs dialog.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Components.Pages.Traumatique.Inconscient.AppSec;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Traumatique.Inconscient.AppSec
{
    /// <summary>
    /// Blazor serves this component at this exact path, and the Href values in other pages point
    /// here by that name.
    /// </summary>
    [Route("/TR052_IncRespASHemInterv")]
    public class TR052_IncRespASHemInterv : ComponentBase
    {
        [Inject]
        private IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
        [Inject]
        private IJSRuntime JSRuntime { get; set; }
        [Inject]
        private DBContext _context { get; set; }
        /// <summary>
        /// The framework sets this property only after the constructor has finished, so it must not
        /// be read while the object is being built.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject]
        private NavigationManager _navigationManager { get; set; }

        /// <summary>
        /// Each text property is assigned once in the constructor and has no setter. Its Localized
        /// value is recomputed on every read, so a language change shows on the next render.
        /// </summary>
        public LocalizedString TR052_titre { get; }
        public LocalizedString TR052_precision1 { get; }
        public LocalizedString TR052_soustitre { get; }
        public LocalizedString TR052_fondBlanc1Contenu { get; }
        public LocalizedString TR052_boiteJaune1Contenu { get; }
        public LocalizedString TR052_navBloc1Titre { get; }
        public LocalizedString TR052_navBouton1 { get; }        
        public LocalizedString TR052_fondBlanc2Contenu { get; }
        public LocalizedString TR052_precisionMot { get; }
        public LocalizedString TR052_precision2Texte { get; }
        public LocalizedString TR052_navBloc2Titre { get; }
        public LocalizedString TR052_navBouton2 { get; }        
        public LocalizedString TR052_boiteJaune2Contenu { get; }

        /// <summary>
        /// Each lambda captures this and reads _resourceManager only when Localized is evaluated
        /// during rendering. That is after injection, so the deferred read avoids using a null
        /// manager.
        /// </summary>
        public TR052_IncRespASHemInterv()
        {
            // A missing resource lookup falls back to an empty string, so the page renders blank
            // text instead of failing.
            TR052_titre = new LocalizedString(() => _resourceManager["Commun-trau-IncRespire"] ?? "");
            TR052_precision1 = new LocalizedString(() => _resourceManager["TR052_IncRespASHemInterv-precision"] ?? "");
            TR052_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            TR052_fondBlanc1Contenu = new LocalizedString(() => _resourceManager["TR052_IncRespASHemInterv-fondblanc1-contenu"] ?? "");
            TR052_boiteJaune1Contenu = new LocalizedString(() => _resourceManager["Commun-HemSectMembr-boitejaune-contenu"] ?? "");
            TR052_navBloc1Titre = new LocalizedString(() => _resourceManager["Commun-Hemoragie-navbloc-titre"] ?? "");
            // Both buttons on this page look up the same shared key, so they always show the same
            // label.
            TR052_navBouton1 = new LocalizedString(() => _resourceManager["Commun-oui"] ?? "");            
            TR052_fondBlanc2Contenu = new LocalizedString(() => _resourceManager["Commun-Hemoragie-fondblanc2-contenu"] ?? "");
            TR052_precisionMot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            TR052_precision2Texte = new LocalizedString(() => _resourceManager["Commun-Hemoragie-precision2"] ?? "");
            TR052_navBloc2Titre = new LocalizedString(() => _resourceManager["Commun-Hemoragie-navbloc2-titre"] ?? "");
            TR052_navBouton2 = new LocalizedString(() => _resourceManager["Commun-oui"] ?? "");            
            TR052_boiteJaune2Contenu = new LocalizedString(() => _resourceManager["Commun_IncResp-boitejaune-demeurer-urgence-couvrir-DEA"] ?? "");
        }

        /// <summary>
        /// Sequence numbers 0 to 6 are fixed literals, which Blazor uses to match frames between
        /// renders. They must not be computed or reused, or diffing may rebuild or mismatch
        /// elements.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            // The page name, including its suffix, goes to TitrePage verbatim as a plain
            // parameter.
            builder.AddComponentParameter(1, "nomPage", "TR052_IncRespASHemInterv // b115");
            builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
                titre.AddContent(3, new MarkupString(TR052_titre.Localized))));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");
            builder.OpenComponent<ZoneContenu>(5);
            // BuildContenu runs as ZoneContenu's child content, so it only executes when
            // ZoneContenu renders that fragment.
            builder.AddAttribute(6, "ChildContent", new RenderFragment(BuildContenu));
            builder.CloseComponent();
        }

        /// <summary>
        /// Numbering continues from 7 upward so that every frame in this component keeps a
        /// distinct, stable sequence number, including those inside the nested lambdas.
        /// </summary>
        private void BuildContenu(RenderTreeBuilder contenu)
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            // Texte gets the plain string, not a MarkupString, so how it is rendered depends on
            // Precision.
            contenu.AddComponentParameter(9, "Texte", TR052_precision1.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, new MarkupString(TR052_soustitre.Localized));
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", new RenderFragment(zone =>
            {
                zone.OpenElement(17, "ol");
                // The list's first item is numbered 8 by the browser, so these steps read as a
                // continuation of earlier numbered steps. The items come from markup inside the
                // resource string.
                zone.AddAttribute(18, "start", "8");
                zone.AddContent(19, new MarkupString(TR052_fondBlanc1Contenu.Localized));
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");

            contenu.OpenComponent<NavBoutonBloc>(21);
            contenu.AddComponentParameter(22, "Type", NavBoutonBloc.TypeNavBoutonBloc.BoiteJaune);
            contenu.AddComponentParameter(23, "ContenuBoiteJaune", TR052_boiteJaune1Contenu.Localized);
            contenu.AddComponentParameter(24, "Titre", TR052_navBloc1Titre.Localized);
            // The NavBouton is the block's child content, so it appears inside the yellow-box
            // block under its title.
            contenu.AddAttribute(25, "ChildContent", new RenderFragment(bloc =>
            {
                bloc.OpenComponent<NavBouton>(26);
                bloc.AddComponentParameter(27, "Type", NavBouton.TypeNavBouton.Vert);
                // Selecting this button navigates to the tourniquet page.
                bloc.AddComponentParameter(28, "Href", "TRT001_InstGarrot");
                bloc.AddAttribute(29, "ChildContent", new RenderFragment(bouton =>
                    bouton.AddContent(30, new MarkupString(TR052_navBouton1.Localized))));
                bloc.CloseComponent();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(31, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(32);
            contenu.AddAttribute(33, "ChildContent", new RenderFragment(zone =>
            {
                zone.OpenElement(34, "ol");
                // This list starts at 11, matching the numbering used by the step list in the next
                // page.
                zone.AddAttribute(35, "start", "11");
                zone.AddContent(36, new MarkupString(TR052_fondBlanc2Contenu.Localized));
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(37, "\r\n\r\n    ");

            contenu.OpenComponent<Precision>(38);
            // The Mot type takes a label word and a text, here the shared note label and the
            // second precision.
            contenu.AddComponentParameter(39, "Type", Precision.TypePrecision.Mot);
            contenu.AddComponentParameter(40, "Mot", TR052_precisionMot.Localized);
            contenu.AddComponentParameter(41, "Texte", TR052_precision2Texte.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(42, "\r\n\r\n    ");

            contenu.OpenComponent<NavBoutonBloc>(43);
            contenu.AddComponentParameter(44, "Type", NavBoutonBloc.TypeNavBoutonBloc.Base);
            contenu.AddComponentParameter(45, "Titre", TR052_navBloc2Titre.Localized);
            contenu.AddAttribute(46, "ChildContent", new RenderFragment(bloc =>
            {
                bloc.OpenComponent<NavBouton>(47);
                bloc.AddComponentParameter(48, "Type", NavBouton.TypeNavBouton.Vert);
                // Selecting this button moves to the next shock-state page of the same branch.
                bloc.AddComponentParameter(49, "Href", "TR076_IncASHemIntEtatChocFin");
                bloc.AddAttribute(50, "ChildContent", new RenderFragment(bouton =>
                    bouton.AddContent(51, new MarkupString(TR052_navBouton2.Localized))));
                bloc.CloseComponent();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(52, "\r\n\r\n    ");

            contenu.OpenComponent<BoiteJaune>(53);
            // SansTitre yellow box whose whole content is the raw HTML of one resource string.
            contenu.AddComponentParameter(54, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
            contenu.AddAttribute(55, "ChildContent", new RenderFragment(boite =>
                boite.AddContent(56, new MarkupString(TR052_boiteJaune2Contenu.Localized))));
            contenu.CloseComponent();
            contenu.AddMarkupContent(57, "\r\n\r\n    ");

            // Added with no parameters, so it uses its own defaults.
            contenu.OpenComponent<EnAttendantSecours>(58);
            contenu.CloseComponent();
            contenu.AddMarkupContent(59, "\r\n\r\n    ");

            // The shock-signs dialog is placed last in the content, after every visible block.
            contenu.OpenComponent<Modale>(60);
            contenu.AddComponentParameter(61, "Type", Modale.TypeModale.ChocSignes);
            contenu.CloseComponent();
        }
    }
}
