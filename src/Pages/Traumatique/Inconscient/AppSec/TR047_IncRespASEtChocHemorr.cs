/*
 * Builds a fixed page of localized first-aid instructions as a hand-written Blazor render tree,
 * and adds navigation to another page. The constructor binds ten texts to resource keys through
 * deferred lookups, and BuildRenderTree reads them in a set order. The page shows the title, a
 * bracketed note, the intervention heading, and a numbered list starting at 7. Next comes a
 * navigation block that pairs a yellow box with a green button leading to TRT001_InstGarrot. The
 * page ends with a word-prefixed note, a yellow box without a title, and the EnAttendantSecours
 * block. Shared Commun keys tie much of the wording to other pages.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using LocalizationResourceManager.Maui;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;

namespace Secourisme.Components.Pages.Traumatique.Inconscient.AppSec
{
    // TR047_IncRespASEtChocHemorr // b114.1
    [Route("/TR047_IncRespASEtChocHemorr")]
    public class TR047_IncRespASEtChocHemorr : ComponentBase
    {
        [Inject] private Microsoft.Extensions.Localization.IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }
        /// <summary>
        /// Available only after construction, so every use sits inside a lambda evaluated at render
        /// time.
        /// </summary>
        [Inject] private LocalizationResourceManager.Maui.ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }

        public LocalizedString TR047_titre { get; }

        public LocalizedString TR047_precision1 { get; }

        public LocalizedString TR047_soustitre { get; }

        public LocalizedString TR047_fondBlancContenu { get; }

        public LocalizedString TR047_boiteJaune1Contenu { get; }

        public LocalizedString TR047_navBlocTitre { get; }

        public LocalizedString TR047_navBouton { get; }

        public LocalizedString TR047_precisionMot { get; }

        public LocalizedString TR047_precision2Texte { get; }

        public LocalizedString TR047_boiteJaune2Contenu { get; }

        /// <summary>
        /// Each lambda postpones its lookup until Localized is read; running the lookups here would
        /// dereference a still-null _resourceManager. A missing key yields empty text instead of
        /// null.
        /// </summary>
        public TR047_IncRespASEtChocHemorr()
        {
            TR047_titre = new(() => _resourceManager["Commun-trau-IncRespire"] ?? "");
            TR047_precision1 = new(() => _resourceManager["TR047_IncRespASEtChocHemorr-precision"] ?? "");
            TR047_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");
            TR047_fondBlancContenu = new(() => _resourceManager["TR047_IncRespASEtChocHemorr-fondblanc1-contenu"] ?? "");
            TR047_boiteJaune1Contenu = new(() => _resourceManager["Commun-HemSectMembr-boitejaune-contenu"] ?? "");
            TR047_navBlocTitre = new(() => _resourceManager["Commun-Hemoragie-navbloc-titre"] ?? "");
            // The button label comes from a generic shared key rather than a page-specific one, so
            // renaming that entry changes every page that reads it.
            TR047_navBouton = new(() => _resourceManager["Commun-oui"] ?? "");
            TR047_precisionMot = new(() => _resourceManager["Commun-note"] ?? "");
            // Text for the second Precision note, which is paired with the word from the
            // Commun-note key when rendered.
            TR047_precision2Texte = new(() => _resourceManager["Commun_AppSec-RienBoireManger"] ?? "");
            // Also read by the other two pages shown here for their last yellow box.
            TR047_boiteJaune2Contenu = new(() => _resourceManager["Commun_IncRespASBrul-boitejaune-demeurer-pres"] ?? "");
        }

        /// <summary>
        /// Literal sequence numbers from 0 to 42 identify each call site to the renderer's diff,
        /// and nested fragments continue the same count; an added element needs its own unused
        /// constant.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR047_IncRespASEtChocHemorr // b114.1");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
                titre.AddContent(3, (MarkupString)TR047_titre.Localized)));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenComponent<Precision>(7);
                zone.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                zone.AddComponentParameter(9, "Texte", TR047_precision1.Localized);
                zone.CloseComponent();
                zone.AddMarkupContent(10, "\r\n\r\n    ");

                zone.OpenElement(11, "h2");
                zone.AddAttribute(12, "class", "app-fs-4");
                zone.AddContent(13, (MarkupString)TR047_soustitre.Localized);
                zone.CloseElement();
                zone.AddMarkupContent(14, "\r\n\r\n    ");

                zone.OpenComponent<ZoneFondBlanc>(15);
                zone.AddAttribute(16, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(17, "ol");
                    // This list starts at 7, one lower than on the two burn pages, so its first li
                    // item is numbered 7.
                    fondBlanc.AddAttribute(18, "start", "7");
                    fondBlanc.AddContent(19, (MarkupString)TR047_fondBlancContenu.Localized);
                    fondBlanc.CloseElement();
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(20, "\r\n\r\n    ");

                // The NavBoutonBloc receives its yellow-box text and its title as plain string
                // parameters. Only the button itself is passed as child content.
                zone.OpenComponent<NavBoutonBloc>(21);
                zone.AddComponentParameter(22, "Type", NavBoutonBloc.TypeNavBoutonBloc.BoiteJaune);
                zone.AddComponentParameter(23, "ContenuBoiteJaune", TR047_boiteJaune1Contenu.Localized);
                zone.AddComponentParameter(24, "Titre", TR047_navBlocTitre.Localized);
                zone.AddAttribute(25, "ChildContent", (RenderFragment)(bloc =>
                {
                    bloc.OpenComponent<NavBouton>(26);
                    bloc.AddComponentParameter(27, "Type", NavBouton.TypeNavBouton.Vert);
                    // The target is given as a bare page name without a leading slash, and it
                    // matches no route declared among these pages.
                    bloc.AddComponentParameter(28, "Href", "TRT001_InstGarrot");
                    bloc.AddAttribute(29, "ChildContent", (RenderFragment)(bouton =>
                        bouton.AddContent(30, (MarkupString)TR047_navBouton.Localized)));
                    bloc.CloseComponent();
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(31, "\r\n\r\n    ");

                zone.OpenComponent<Precision>(32);
                // The Mot type takes two strings: the leading word, then the note text.
                zone.AddComponentParameter(33, "Type", Precision.TypePrecision.Mot);
                zone.AddComponentParameter(34, "Mot", TR047_precisionMot.Localized);
                zone.AddComponentParameter(35, "Texte", TR047_precision2Texte.Localized);
                zone.CloseComponent();
                zone.AddMarkupContent(36, "\r\n\r\n    ");

                zone.OpenComponent<BoiteJaune>(37);
                zone.AddComponentParameter(38, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
                zone.AddAttribute(39, "ChildContent", (RenderFragment)(boite =>
                    boite.AddContent(40, (MarkupString)TR047_boiteJaune2Contenu.Localized)));
                zone.CloseComponent();
                zone.AddMarkupContent(41, "\r\n\r\n    ");

                // A closing block with no parameters, the same one that ends the other two pages.
                zone.OpenComponent<EnAttendantSecours>(42);
                zone.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
