/*
 * Renders a fixed page at route /C002_AppUrg. It shows a page title, then a content zone holding
 * an intro yellow box, two emergency buttons, a titled block of three green navigation buttons, a
 * second yellow box, a single answer link and a closing note. Every visible text comes from a
 * LocalizedString property built in the constructor, and each one wraps a lookup by key in the
 * injected resource manager. The text is fetched only when BuildRenderTree reads Localized.
 * Rendering is written by hand against RenderTreeBuilder, nests child content as RenderFragment
 * lambdas and takes no parameters or state.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Secourisme.Resources.Languages;
using Secourisme.Components.Layout;
using Secourisme.Components.Composants;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Commun
{
    [Route("/C002_AppUrg")]
    public class C002_AppUrg : ComponentBase
    {
        /// <summary>
        /// Each of these properties is assigned once in the constructor and holds only a deferred
        /// lookup. The string is produced each time Localized is read, so a different result from
        /// the resource manager shows up on the next render without rebuilding the component.
        /// </summary>
        public LocalizedString C002_titre { get; }
        public LocalizedString C002_boiteJaune1Contenu { get; }
        public LocalizedString C002_navBoutonBlocTitre { get; }
        public LocalizedString C002_navBoutonVert1 { get; }
        public LocalizedString C002_navBoutonVert2 { get; }
        public LocalizedString C002_navBoutonVert3 { get; }
        public LocalizedString C002_boiteJaune2Titre { get; }
        public LocalizedString C002_boiteJaune2Contenu { get; }
        public LocalizedString C002_reponse { get; }
        public LocalizedString C002_precisionContinuer { get; }

        [Inject]
        private IStringLocalizer<Recherche>? _rechercheLocalizer { get; set; }
        [Inject]
        private Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; } = default!;

        [Inject]
        private Secourisme.Data.DBContext _context { get; set; } = default!;

        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }
        
        [Inject]
        private NavigationManager? _navigationManager { get; set; }

        /// <summary>
        /// Pairs each property with a resource key. If the resource manager returns null for a key,
        /// the ?? fallback yields an empty string, so rendering never receives null text.
        /// </summary>
        public C002_AppUrg()
        {
            C002_titre = new LocalizedString(() => _resourceManager ["C002_AppUrg-titre"] ?? "");
            C002_boiteJaune1Contenu = new LocalizedString(() => _resourceManager ["C002_AppUrg-boitejaune1-contenu"] ?? "");
            C002_navBoutonBlocTitre = new LocalizedString(() => _resourceManager ["C002_AppUrg-bloc-titre"] ?? "");
            C002_navBoutonVert1 = new LocalizedString(() => _resourceManager ["C002_AppUrg-bloc-item1"] ?? "");
            C002_navBoutonVert2 = new LocalizedString(() => _resourceManager ["C002_AppUrg-bloc-item2"] ?? "");
            C002_navBoutonVert3 = new LocalizedString(() => _resourceManager ["C002_AppUrg-bloc-item3"] ?? "");
            C002_boiteJaune2Titre = new LocalizedString(() => _resourceManager ["C002_AppUrg-boitejaune2-titre"] ?? "");
            C002_boiteJaune2Contenu = new LocalizedString(() => _resourceManager ["C002_AppUrg-boitejaune2-contenu"] ?? "");
            C002_reponse = new LocalizedString(() => _resourceManager ["C002_AppUrg-reponse"] ?? "");
            // Unlike the other keys here, this one has no C002_AppUrg- prefix, so editing its
            // resource text changes every lookup of that key, not just this page.
            C002_precisionContinuer = new LocalizedString(() => _resourceManager["Commun-repondre"] ?? "");
        }

        /// <summary>
        /// The integer passed with each call is a sequence number the renderer uses to match frames
        /// between renders. Each one must stay a fixed literal that is unique within its fragment,
        /// and must not be generated at run time or reused when new elements are inserted.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            // The nomPage value is a fixed literal, not a localized string, while the title shown
            // comes from the child content below.
            builder.AddComponentParameter(1, "nomPage", "C002_AppUrg // b2");
            // The title is cast to MarkupString, so any HTML in the resource text is rendered as
            // markup instead of being escaped. The same holds wherever the cast appears below;
            // texts without it are HTML-encoded.
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
                titre.AddContent(3, (MarkupString)C002_titre.Localized)));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            // Everything after the title lives inside ZoneContenu's ChildContent lambda. Its
            // builder (zone) is separate from the outer one, yet the sequence numbering simply
            // continues from the outer count.
            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenComponent<BoiteJaune>(7);
                // The SansTitre variant receives no Titre parameter, only body content.
                zone.AddComponentParameter(8, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
                zone.AddAttribute(9, "ChildContent", (RenderFragment)(boite =>
                    boite.AddContent(10, (MarkupString)C002_boiteJaune1Contenu.Localized)));
                zone.CloseComponent();
                zone.AddMarkupContent(11, "\r\n\r\n    ");

                // Two BoutonUrgence instances differ only in their Type, Appel911 then
                // AutresNumeros. This page passes them no text.
                zone.OpenComponent<BoutonUrgence>(12);
                zone.AddComponentParameter(13, "Type", BoutonUrgence.TypeBoutonUrgence.Appel911);
                zone.CloseComponent();
                zone.AddMarkupContent(14, "\r\n    ");
                zone.OpenComponent<BoutonUrgence>(15);
                zone.AddComponentParameter(16, "Type", BoutonUrgence.TypeBoutonUrgence.AutresNumeros);
                zone.CloseComponent();
                // Besides whitespace, this markup inserts an empty div whose only content is its
                // mt-4 class, placed between the emergency buttons and the navigation block.
                zone.AddMarkupContent(17, "\r\n    \r\n    <div class=\"mt-4\"></div>\r\n    \r\n    ");

                zone.OpenComponent<NavBoutonBloc>(18);
                zone.AddComponentParameter(19, "Type", NavBoutonBloc.TypeNavBoutonBloc.Base);
                // The block heading is passed as a plain string parameter, and the Id is the fixed
                // literal nbb1.
                zone.AddComponentParameter(20, "Titre", C002_navBoutonBlocTitre.Localized);
                zone.AddComponentParameter(21, "Id", "nbb1");
                zone.AddAttribute(22, "ChildContent", (RenderFragment)(bloc =>
                {
                    bloc.OpenComponent<NavBouton>(23);
                    bloc.AddComponentParameter(24, "Type", NavBouton.TypeNavBouton.Vert);
                    // Each Href is a bare route name with no leading slash. C003_SubsTox and
                    // C004_MenPhys match the Route attributes of those two components. Button
                    // labels are added without a MarkupString cast, so they render as encoded
                    // text.
                    bloc.AddComponentParameter(25, "Href", "C003_SubsTox");
                    bloc.AddAttribute(26, "ChildContent", (RenderFragment)(bouton =>
                        bouton.AddContent(27, C002_navBoutonVert1.Localized)));
                    bloc.CloseComponent();
                    bloc.AddMarkupContent(28, "\r\n            ");

                    bloc.OpenComponent<NavBouton>(29);
                    bloc.AddComponentParameter(30, "Type", NavBouton.TypeNavBouton.Vert);
                    bloc.AddComponentParameter(31, "Href", "C004_MenPhys");
                    bloc.AddAttribute(32, "ChildContent", (RenderFragment)(bouton =>
                        bouton.AddContent(33, C002_navBoutonVert2.Localized)));
                    bloc.CloseComponent();
                    bloc.AddMarkupContent(34, "\r\n            ");

                    bloc.OpenComponent<NavBouton>(35);
                    bloc.AddComponentParameter(36, "Type", NavBouton.TypeNavBouton.Vert);
                    bloc.AddComponentParameter(37, "Href", "C005_Urg");
                    bloc.AddAttribute(38, "ChildContent", (RenderFragment)(bouton =>
                        bouton.AddContent(39, C002_navBoutonVert3.Localized)));
                    bloc.CloseComponent();
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(40, "\r\n\r\n    ");

                zone.OpenComponent<BoiteJaune>(41);
                // H2 variant with a Titre parameter. Unlike the first box, its body text is added
                // without a MarkupString cast, so any tags in that resource appear as literal
                // characters.
                zone.AddComponentParameter(42, "Type", BoiteJaune.TypeBoiteJaune.H2);
                zone.AddComponentParameter(43, "Titre", C002_boiteJaune2Titre.Localized);
                zone.AddAttribute(44, "ChildContent", (RenderFragment)(boite =>
                    boite.AddContent(45, C002_boiteJaune2Contenu.Localized)));
                zone.CloseComponent();
                zone.AddMarkupContent(46, "\r\n\r\n    ");

                zone.OpenComponent<NavReponseBloc>(47);
                zone.AddComponentParameter(48, "Type", NavReponseBloc.TypeNavReponseBloc.SansQuestion);
                // AvecPrecisionContinuer is set to true. The block holds a single NavReponse whose
                // text and Href are passed as parameters rather than as child content.
                zone.AddComponentParameter(49, "AvecPrecisionContinuer", true);
                zone.AddAttribute(50, "ChildContent", (RenderFragment)(reponses =>
                {
                    reponses.OpenComponent<NavReponse>(51);
                    reponses.AddComponentParameter(52, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(53, "Texte", C002_reponse.Localized);
                    reponses.AddComponentParameter(54, "Href", "C006_MedTrau");
                    reponses.CloseComponent();
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(55, "\r\n\r\n    ");

                zone.OpenComponent<Precision>(56);
                // Closing note in the Exclamation variant. Its text is the shared-key string from
                // the constructor, passed as a plain string parameter.
                zone.AddComponentParameter(57, "Type", Precision.TypePrecision.Exclamation);
                zone.AddComponentParameter(58, "Texte", C002_precisionContinuer.Localized);
                zone.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
