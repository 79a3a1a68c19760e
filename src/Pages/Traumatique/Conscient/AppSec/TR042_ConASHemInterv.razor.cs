/*
 * Renders a routed Blazor page of first-aid intervention steps for a conscious trauma case with
 * bleeding, building its output by hand in BuildRenderTree. The constructor binds each text
 * property to one resource key through a deferred lambda. Each render reads those texts and places
 * them in shared layout components: a title, a bracketed note, a subtitle, two numbered white
 * zones with a yellow-box navigation block between them, a worded note, a second navigation block,
 * a waiting-for-help block and a shock-signs modal. The two green buttons lead to
 * TRT001_InstGarrot and TR071_ConASHemIntEtatChocFin.
 */
using System;
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;

namespace Secourisme.Components.Pages.Traumatique.Conscient.AppSec
{
    /// <summary>
    /// Registers the component at this bare path, the same form the Href values below use for other
    /// pages.
    /// </summary>
    [Route("/TR042_ConASHemInterv")]
    public class TR042_ConASHemInterv : ComponentBase
    {
        [Inject]
        private Microsoft.Extensions.Localization.IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private DBContext _context { get; set; }

        /// <summary>
        /// Source of every text on the page. The framework assigns [Inject] properties only after
        /// the constructor has run, so this can be read only from inside the lambdas set up in the
        /// constructor.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }

        /// <summary>
        /// Each property holds a lambda rather than a fixed text, so its key is looked up when the
        /// text is requested during rendering, not once at construction.
        /// </summary>
        public LocalizedString TR042_titre { get; }
        public LocalizedString TR042_precision { get; }
        public LocalizedString TR042_soustitre { get; }
        public LocalizedString TR042_fondBlanc1Contenu { get; }
        public LocalizedString TR042_navBloc1Titre { get; }
        public LocalizedString TR042_navBouton1 { get; }
        public LocalizedString TR042_boiteJauneContenu { get; }
        public LocalizedString TR042_fondBlanc2Contenu { get; }
        public LocalizedString TR042_precision2Mot { get; }
        public LocalizedString TR042_precision2Texte { get; }
        public LocalizedString TR042_navBloc2Titre { get; }
        public LocalizedString TR042_navBouton2 { get; }

        public TR042_ConASHemInterv()
        {
            // The lambdas capture this and read _resourceManager later, because reading it
            // directly here would find it still unset. If the indexer returns null, ?? substitutes
            // an empty string, so the MarkupString casts in BuildRenderTree never receive null.
            TR042_titre = new(() => _resourceManager["Commun-trau-con"] ?? "");
            TR042_precision = new(() => _resourceManager["TR042_ConASHemInterv-precision"] ?? "");
            TR042_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");

            TR042_fondBlanc1Contenu = new(() => _resourceManager["Commun-Hemoragie-fondblanc1-contenu"] ?? "");
            TR042_navBloc1Titre = new(() => _resourceManager["Commun-Hemoragie-navbloc-titre"] ?? "");
            // The two buttons read the same Commun-oui key, so they always show the same text.
            TR042_navBouton1 = new(() => _resourceManager["Commun-oui"] ?? "");
            TR042_boiteJauneContenu = new(() => _resourceManager["Commun-Hemoragie-boitejaune-SecouristeFormeInstallerGarrot"] ?? "");
            TR042_fondBlanc2Contenu = new(() => _resourceManager["Commun-Hemoragie-fondblanc2-contenu"] ?? "");
            TR042_precision2Mot = new(() => _resourceManager["Commun-note"] ?? "");
            TR042_precision2Texte = new(() => _resourceManager["Commun-Hemoragie-precision2"] ?? "");
            TR042_navBloc2Titre = new(() => _resourceManager["Commun-Hemoragie-navbloc2-titre"] ?? "");
            TR042_navBouton2 = new(() => _resourceManager["Commun-oui"] ?? "");
        }

        /// <summary>
        /// Called on each render. Every sequence number is a literal that increases through the
        /// whole method, nested fragments included, because the renderer matches frames between
        /// renders by these numbers. A new element needs its own unused literal, not a computed
        /// value.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            // Passed as a plain string exactly as written, unlike the title text, which goes in as
            // child content.
            builder.AddComponentParameter(1, "nomPage", "TR042_ConASHemInterv // b96");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // Casting to MarkupString makes the renderer insert the resource text as raw HTML
                // instead of encoding it, so tags in the translation become real elements.
                titre.AddContent(3, (MarkupString)TR042_titre.Localized);
            }));
            builder.CloseComponent();
            // Keeps the line breaks as whitespace text between the title and the content zone.
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR042_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                contenu.AddContent(13, (MarkupString)TR042_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(17, "ol");
                    // Numbering starts at 7 rather than 1, so any list items supplied by the
                    // resource text appear as steps 7, 8 and so on.
                    fondBlanc.AddAttribute(18, "start", "7");
                    fondBlanc.AddContent(19, (MarkupString)TR042_fondBlanc1Contenu.Localized);
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(20, "\r\n\r\n    ");

                contenu.OpenComponent<NavBoutonBloc>(21);
                contenu.AddComponentParameter(22, "Type", NavBoutonBloc.TypeNavBoutonBloc.BoiteJaune);
                // The yellow-box text and block title are passed as plain strings, not
                // MarkupString, so how they are rendered is decided inside NavBoutonBloc.
                contenu.AddComponentParameter(23, "ContenuBoiteJaune", TR042_boiteJauneContenu.Localized);
                contenu.AddComponentParameter(24, "Titre", TR042_navBloc1Titre.Localized);
                contenu.AddAttribute(25, "ChildContent", (RenderFragment)(bloc =>
                {
                    bloc.OpenComponent<NavBouton>(26);
                    bloc.AddComponentParameter(27, "Type", NavBouton.TypeNavBouton.Vert);
                    // Route of the page opened by this button, given in the same bare form as this
                    // page's own route.
                    bloc.AddComponentParameter(28, "Href", "TRT001_InstGarrot");
                    bloc.AddAttribute(29, "ChildContent", (RenderFragment)(bouton =>
                    {
                        bouton.AddContent(30, (MarkupString)TR042_navBouton1.Localized);
                    }));
                    bloc.CloseComponent();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(31, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(32);
                contenu.AddAttribute(33, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(34, "ol");
                    // Starts at 9, so this list follows steps 7 and 8 from the first white zone
                    // only if that zone's text holds exactly two items.
                    fondBlanc.AddAttribute(35, "start", "9");
                    fondBlanc.AddContent(36, (MarkupString)TR042_fondBlanc2Contenu.Localized);
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(37, "\r\n\r\n    ");

                contenu.OpenComponent<Precision>(38);
                contenu.AddComponentParameter(39, "Type", Precision.TypePrecision.Mot);
                contenu.AddComponentParameter(40, "Mot", TR042_precision2Mot.Localized);
                contenu.AddComponentParameter(41, "Texte", TR042_precision2Texte.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(42, "\r\n\r\n    ");

                contenu.OpenComponent<NavBoutonBloc>(43);
                contenu.AddComponentParameter(44, "Type", NavBoutonBloc.TypeNavBoutonBloc.Base);
                contenu.AddComponentParameter(45, "Titre", TR042_navBloc2Titre.Localized);
                contenu.AddAttribute(46, "ChildContent", (RenderFragment)(bloc =>
                {
                    bloc.OpenComponent<NavBouton>(47);
                    bloc.AddComponentParameter(48, "Type", NavBouton.TypeNavBouton.Vert);
                    // Destination of the second block's button, which is the only way forward
                    // offered after the note above.
                    bloc.AddComponentParameter(49, "Href", "TR071_ConASHemIntEtatChocFin");
                    bloc.AddAttribute(50, "ChildContent", (RenderFragment)(bouton =>
                    {
                        bouton.AddContent(51, (MarkupString)TR042_navBouton2.Localized);
                    }));
                    bloc.CloseComponent();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(52, "\r\n\r\n    ");

                contenu.OpenComponent<EnAttendantSecours>(53);
                contenu.CloseComponent();
                contenu.AddMarkupContent(54, "\r\n\r\n    ");

                // Last child of the content zone. It receives only its ChocSignes type and takes
                // no text from this page.
                contenu.OpenComponent<Modale>(55);
                contenu.AddComponentParameter(56, "Type", Modale.TypeModale.ChocSignes);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
