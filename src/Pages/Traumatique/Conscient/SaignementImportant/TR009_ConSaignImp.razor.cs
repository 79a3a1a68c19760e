/*
 * Builds, by hand in BuildRenderTree, a Blazor page of localized first-aid text: a title,
 * precision notes, numbered instruction blocks and navigation blocks. Each displayed string is a
 * LocalizedString whose lambda reads a key from the injected _resourceManager when its Localized
 * value is read during rendering. Blazor runs the constructor before it fills the [Inject]
 * properties, so the lambdas can be created there but must not run there. The page offers yes
 * buttons to TR027_ConSaignImpSectMemb, TRT001_InstGarrot and TR028_ConSaignImpEtatChocFin, and a
 * continue answer to TR029_ConSaignImpAppSec, followed by the EnAttendantSecours and Modale
 * components.
 */
#pragma warning disable CA1050 // Declare types in namespaces
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using System.ComponentModel.DataAnnotations;

namespace Secourisme.Components.Pages.Traumatique.Conscient.SaignementImportant
{
    /// <summary>
    /// The component answers this route; the Href values further down are given without a leading
    /// slash and are passed to the navigation components exactly as written.
    /// </summary>
    [Route("/TR009_ConSaignImp")]
    public class TR009_ConSaignImp : ComponentBase
    {
        /*--------------------------------------------------------------------------------------------------------------------------------------------
        DECLARATION DE TOUTES LES VARIABLES LOCALES
        --------------------------------------------------------------------------------------------------------------------------------------------*/

        public LocalizationResourceManager.Maui.LocalizedString TR009_titre { get; }
        /// <summary>
        /// Every text property is get-only and is assigned once in the constructor, so the objects
        /// stay fixed while the text they produce can follow the resource manager.
        /// </summary>
        public LocalizationResourceManager.Maui.LocalizedString TR009_precision { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR009_sousTitre1 { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR009_textes1 { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR009_sousTitre2 { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR009_textes2 { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR009_textes3 { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR009_textes4 { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR009_question1 { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR009_question1Continuer { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR009_precisionMot { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR009_precisionTexte { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR009_sstitre1Jaune { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR009_boiteJauneContenu1 { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR009_boiteJauneContenu2 { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR009_soussoustitre1 { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR009_soussoustitre2 { get; }
        /// <summary>
        /// The three button texts read the same key, "Commun-oui", so they always show identical
        /// text, but each is its own object.
        /// </summary>
        public LocalizationResourceManager.Maui.LocalizedString TR009_navbouton1 { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR009_navbouton2 { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR009_navbouton3 { get; }

        /*--------------------------------------------------------------------------------------------------------------------------------------------
        INJECTION DES VARIABLES
        --------------------------------------------------------------------------------------------------------------------------------------------*/
        [Inject]
        private Microsoft.Extensions.Localization.IStringLocalizer<Resources.Languages.Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        private Microsoft.JSInterop.IJSRuntime? JSRuntime { get; set; }

        [Inject]
        private Secourisme.Data.DBContext _context { get; set; }

        /// <summary>
        /// This manager is the only source of text for the page, and every constructor lambda reads
        /// from it. It is null until injection, which happens after construction and before the
        /// first render.
        /// </summary>
        [Inject]
        private LocalizationResourceManager.Maui.ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }


        /*--------------------------------------------------------------------------------------------------------------------------------------------
        CONSTRUCTEUR
        --------------------------------------------------------------------------------------------------------------------------------------------*/
        public TR009_ConSaignImp()
        {
            // Each lambda captures the instance and reads _resourceManager only when called. A
            // missing key is turned into an empty string, so the page shows a blank instead of
            // failing.
            TR009_titre = new(() => _resourceManager["TR009_ConSaignImp-titre"] ?? "");
            TR009_precision = new(() => _resourceManager["TR009_ConSaignImp-precision"] ?? "");
            TR009_sousTitre1 = new(() => _resourceManager["TR009_ConSaignImp-soustitre1"] ?? "");
            TR009_textes1 = new(() => _resourceManager["TR009_ConSaignImp-textes1"] ?? "");
            TR009_sousTitre2 = new(() => _resourceManager["TR009_ConSaignImp-soustitre2"] ?? "");
            TR009_textes2 = new(() => _resourceManager["TR009_ConSaignImp-textes2"] ?? "");
            TR009_textes3 = new(() => _resourceManager["TR009_ConSaignImp-textes3"] ?? "");
            TR009_textes4 = new(() => _resourceManager["TR009_ConSaignImp-textes4"] ?? "");
            TR009_question1 = new(() => _resourceManager["TR009_ConSaignImp-question1"] ?? "");
            // The "Commun-" keys are shared across pages, while the "TR009_ConSaignImp-" keys
            // belong to this page.
            TR009_question1Continuer = new(() => _resourceManager["Commun-continuer"] ?? "");
            TR009_precisionMot = new(() => _resourceManager["Commun-note"] ?? "");
            TR009_precisionTexte = new(() => _resourceManager["TR009_ConSaignImp-precision-texte"] ?? "");
            TR009_sstitre1Jaune = new(() => _resourceManager["TR009_ConSaignImp-sstitre1_jaune"] ?? "");
            TR009_boiteJauneContenu1 = new(() => _resourceManager["TR009_ConSaignImp-boitejaune1-contenu"] ?? "");
            TR009_boiteJauneContenu2 = new(() => _resourceManager["TR009_ConSaignImp-boitejaune2-contenu"] ?? "");
            TR009_soussoustitre1 = new(() => _resourceManager["TR009_ConSaignImp-soussoustitre1"] ?? "");
            TR009_soussoustitre2 = new(() => _resourceManager["TR009_ConSaignImp-soussoustitre2"] ?? "");
            TR009_navbouton1 = new(() => _resourceManager["Commun-oui"] ?? "");
            TR009_navbouton2 = new(() => _resourceManager["Commun-oui"] ?? "");
            TR009_navbouton3 = new(() => _resourceManager["Commun-oui"] ?? "");
        }

        /*--------------------------------------------------------------------------------------------------------------------------------------------
        AFFICHAGE DE LA PAGE
        --------------------------------------------------------------------------------------------------------------------------------------------*/
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Titre de la page
            builder.OpenComponent<TitrePage>(0);
            // The page name is passed as a literal, including the " // b81" suffix, and is not
            // localized.
            builder.AddComponentParameter(1, "nomPage", "TR009_ConSaignImp // b81");
            // The cast to MarkupString makes Blazor insert the resource text as raw HTML instead
            // of encoding it, so tags stored in the resource render as elements.
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
                titre.AddContent(3, (MarkupString)TR009_titre.Localized)));
            builder.CloseComponent();
            // The markup whitespace reproduces Razor-style output and has no effect on layout.
            // Sequence numbers keep counting up through nested fragments (0 to 4 here, then 5
            // onward), and Blazor's diffing relies on each number staying fixed for its position.
            builder.AddMarkupContent(4, "\r\n\r\n");

            // Contenu de la page
            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                // The first precision note uses the Crochet style and receives its text as a plain
                // string parameter.
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR009_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                // Unlike the second subtitle, this subtitle is added as a plain string, so any
                // HTML in its resource would appear as literal text.
                contenu.AddContent(13, TR009_sousTitre1.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
                {
                    zone.OpenElement(17, "ol");
                    // Each instruction block is a separate ol, so the hard-coded start keeps the
                    // numbering continuous across blocks: 5 here, then 6, 7 and 8 below. This
                    // works only if each resource holds one item. If textes1 held two items, its
                    // second would show 6 and clash with the next block.
                    zone.AddAttribute(18, "start", "5");
                    zone.AddContent(19, (MarkupString)TR009_textes1.Localized);
                    zone.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(20, "\r\n\r\n    ");

                // The three navigation blocks get the distinct Ids nbb1, nbb2 and nbb3, keeping
                // their identifiers unique on the page.
                contenu.OpenComponent<NavBoutonBloc>(21);
                contenu.AddComponentParameter(22, "Titre", TR009_soussoustitre1.Localized);
                contenu.AddComponentParameter(23, "Type", NavBoutonBloc.TypeNavBoutonBloc.Base);
                contenu.AddComponentParameter(24, "Id", "nbb1");
                contenu.AddAttribute(25, "ChildContent", (RenderFragment)(bloc =>
                {
                    bloc.OpenComponent<NavBouton>(26);
                    bloc.AddComponentParameter(27, "Type", NavBouton.TypeNavBouton.Vert);
                    // The green yes button in this first block leads to TR027_ConSaignImpSectMemb.
                    bloc.AddComponentParameter(28, "Href", "TR027_ConSaignImpSectMemb");
                    bloc.AddAttribute(29, "ChildContent", (RenderFragment)(bouton =>
                        bouton.AddContent(30, (MarkupString)TR009_navbouton1.Localized)));
                    bloc.CloseComponent();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(31, "\r\n\r\n    ");

                contenu.OpenElement(32, "h2");
                contenu.AddAttribute(33, "class", "app-fs-4");
                // The second subtitle is cast to MarkupString, so HTML in its resource is
                // rendered.
                contenu.AddContent(34, (MarkupString)TR009_sousTitre2.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(35, "\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(36);
                contenu.AddAttribute(37, "ChildContent", (RenderFragment)(zone =>
                {
                    zone.OpenElement(38, "ol");
                    // These two ol elements share one white zone and continue the numbering at 6
                    // and 7.
                    zone.AddAttribute(39, "start", "6");
                    zone.AddContent(40, (MarkupString)TR009_textes2.Localized);
                    zone.CloseElement();
                    zone.AddMarkupContent(41, "\r\n        ");
                    zone.OpenElement(42, "ol");
                    zone.AddAttribute(43, "start", "7");
                    zone.AddContent(44, (MarkupString)TR009_textes3.Localized);
                    zone.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(45, "\r\n\r\n    ");

                contenu.OpenComponent<NavBoutonBloc>(46);
                // The BoiteJaune type makes this block carry a yellow-box body. That body arrives
                // as a plain string parameter, unlike the later boiteJauneContenu2, which is cast
                // to MarkupString.
                contenu.AddComponentParameter(47, "Type", NavBoutonBloc.TypeNavBoutonBloc.BoiteJaune);
                contenu.AddComponentParameter(48, "Id", "nbb2");
                contenu.AddComponentParameter(49, "Titre", TR009_sstitre1Jaune.Localized);
                contenu.AddComponentParameter(50, "ContenuBoiteJaune", TR009_boiteJauneContenu1.Localized);
                contenu.AddAttribute(51, "ChildContent", (RenderFragment)(bloc =>
                {
                    bloc.OpenComponent<NavBouton>(52);
                    bloc.AddComponentParameter(53, "Type", NavBouton.TypeNavBouton.Vert);
                    // The yes button in the yellow block leads to TRT001_InstGarrot.
                    bloc.AddComponentParameter(54, "Href", "TRT001_InstGarrot");
                    bloc.AddAttribute(55, "ChildContent", (RenderFragment)(bouton =>
                        bouton.AddContent(56, (MarkupString)TR009_navbouton2.Localized)));
                    bloc.CloseComponent();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(57, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(58);
                contenu.AddAttribute(59, "ChildContent", (RenderFragment)(zone =>
                {
                    zone.OpenElement(60, "ol");
                    // Step 8 stands alone in its own zone, after the yellow block and before the
                    // closing notes.
                    zone.AddAttribute(61, "start", "8");
                    zone.AddContent(62, (MarkupString)TR009_textes4.Localized);
                    zone.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(63, "\r\n\r\n     ");

                contenu.OpenComponent<Precision>(64);
                // The Mot style takes both a lead word, from the shared "Commun-note" key, and a
                // body text.
                contenu.AddComponentParameter(65, "Type", Precision.TypePrecision.Mot);
                contenu.AddComponentParameter(66, "Mot", TR009_precisionMot.Localized);
                contenu.AddComponentParameter(67, "Texte", TR009_precisionTexte.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(68, "\r\n\r\n    ");

                contenu.OpenComponent<BoiteJaune>(69);
                // The SurTitre yellow box gets its content as ChildContent markup instead of a
                // string parameter.
                contenu.AddComponentParameter(70, "Type", BoiteJaune.TypeBoiteJaune.SurTitre);
                contenu.AddAttribute(71, "ChildContent", (RenderFragment)(boite =>
                    boite.AddContent(72, (MarkupString)TR009_boiteJauneContenu2.Localized)));
                contenu.CloseComponent();
                contenu.AddMarkupContent(73, "\r\n\r\n   ");

                contenu.OpenComponent<NavBoutonBloc>(74);
                contenu.AddComponentParameter(75, "Titre", TR009_soussoustitre2.Localized);
                contenu.AddComponentParameter(76, "Type", NavBoutonBloc.TypeNavBoutonBloc.Base);
                contenu.AddComponentParameter(77, "Id", "nbb3");
                contenu.AddAttribute(78, "ChildContent", (RenderFragment)(bloc =>
                {
                    bloc.OpenComponent<NavBouton>(79);
                    bloc.AddComponentParameter(80, "Type", NavBouton.TypeNavBouton.Vert);
                    // The third block's yes button leads to TR028_ConSaignImpEtatChocFin.
                    bloc.AddComponentParameter(81, "Href", "TR028_ConSaignImpEtatChocFin");
                    bloc.AddAttribute(82, "ChildContent", (RenderFragment)(bouton =>
                        bouton.AddContent(83, (MarkupString)TR009_navbouton3.Localized)));
                    bloc.CloseComponent();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(84, "\r\n\r\n    ");

                // The question block has a single answer, a continue link to
                // TR029_ConSaignImpAppSec. AvecPrecisionContinuer is set to false for this block.
                contenu.OpenComponent<NavReponseBloc>(85);
                contenu.AddComponentParameter(86, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
                contenu.AddComponentParameter(87, "QuestionLigne1", TR009_question1.Localized);
                // The value false is passed explicitly, so this page's choice does not depend on
                // whatever default NavReponseBloc declares.
                contenu.AddComponentParameter(88, "AvecPrecisionContinuer", false);
                contenu.AddAttribute(89, "ChildContent", (RenderFragment)(reponses =>
                {
                    reponses.OpenComponent<NavReponse>(90);
                    reponses.AddComponentParameter(91, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(92, "Texte", TR009_question1Continuer.Localized);
                    reponses.AddComponentParameter(93, "Href", "TR029_ConSaignImpAppSec");
                    reponses.CloseComponent();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(94, "\r\n\r\n    ");

                // EnAttendantSecours is added without parameters, so everything it shows comes
                // from the component itself.
                contenu.OpenComponent<EnAttendantSecours>(95);
                contenu.CloseComponent();
                contenu.AddMarkupContent(96, "\r\n\r\n    ");

                // The modal is given only its ChocSignes type, and whatever it shows comes from
                // that component.
                contenu.OpenComponent<Modale>(97);
                contenu.AddComponentParameter(98, "Type", Modale.TypeModale.ChocSignes);
                contenu.CloseComponent();
            }));
            // This closes the ZoneContenu opened at sequence 5. Every Open call must be matched by
            // a Close in the same builder, or the render tree becomes malformed.
            builder.CloseComponent();
        }
    }
}
