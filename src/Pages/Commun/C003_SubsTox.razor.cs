/*
 * Renders the page at route /C003_SubsTox. Inside a content zone it shows an h2 subtitle, a titled
 * yellow box, a note, one continue link and a decontamination modal, all below the page title.
 * Texts are LocalizedString lookups created in the constructor and resolved only when
 * BuildRenderTree reads Localized, after Blazor has injected the resource manager. The render tree
 * follows the same layout as C004_MenPhys, apart from its keys, its title literal and the trailing
 * Modale.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using System.Linq.Expressions;
using Secourisme.Components.Layout;
using Secourisme.Components.Composants;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Commun
{
    [Route("/C003_SubsTox")]
    public class C003_SubsTox : ComponentBase
    {
        public LocalizedString C003_titre { get; }
        public LocalizedString C003_soustitre { get; }
        public LocalizedString C003_boiteJauneTitre { get; }
        public LocalizedString C003_boiteJauneContenu { get; }
        public LocalizedString C003_precision { get; }
        public LocalizedString C003_reponse {  get; }
        
        [Inject]
        private IStringLocalizer<Resources.Languages.Recherche>? _rechercheLocalizer {  get; set; }
        [Inject]
        private Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; } = default!;

        [Inject]
        private Secourisme.Data.DBContext _context { get; set; } = default!;

        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager? _navigationManager { get; set; }

        /// <summary>
        /// Every key but the last uses the C003_SubsTox- prefix; the reply reads the shared
        /// Commun-continuer key. A null lookup becomes an empty string.
        /// </summary>
        public C003_SubsTox()
        {
            C003_titre = new LocalizedString(() => _resourceManager ["C003_SubsTox-titre"] ?? "");
            C003_soustitre = new LocalizedString(() => _resourceManager ["C003_SubsTox-soustitre"] ?? "");
            C003_boiteJauneTitre = new LocalizedString(() => _resourceManager ["C003_SubsTox-boitejaune-titre"] ?? "");
            C003_boiteJauneContenu = new LocalizedString(() => _resourceManager ["C003_SubsTox-boitejaune-contenu"] ?? "");
            C003_precision = new LocalizedString(() => _resourceManager ["C003_SubsTox-precision"] ?? "");
            C003_reponse = new LocalizedString(() => _resourceManager ["Commun-continuer"] ?? "");
        }

        /// <summary>
        /// Sequence numbers start at 0 and count up through the nested fragments. Keep them as
        /// fixed literals so the renderer can match frames between renders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "C003_SubsTox // b3");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
                titre.AddContent(3, (MarkupString)C003_titre.Localized)));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone =>
            {
                // The subtitle is a raw h2 element with class app-fs-4 rather than a component,
                // and its text is inserted as markup.
                zone.OpenElement(7, "h2");
                zone.AddAttribute(8, "class", "app-fs-4");
                zone.AddContent(9, (MarkupString)C003_soustitre.Localized);
                zone.CloseElement();
                zone.AddMarkupContent(10, "\r\n\r\n    ");

                zone.OpenComponent<BoiteJaune>(11);
                zone.AddComponentParameter(12, "Type", BoiteJaune.TypeBoiteJaune.H2);
                zone.AddComponentParameter(13, "Titre", C003_boiteJauneTitre.Localized);
                zone.AddAttribute(14, "ChildContent", (RenderFragment)(boite =>
                    boite.AddContent(15, (MarkupString)C003_boiteJauneContenu.Localized)));
                zone.CloseComponent();
                zone.AddMarkupContent(16, "\r\n\r\n    ");

                zone.OpenComponent<Precision>(17);
                // Crochet variant of Precision. The note text is passed as a plain string
                // parameter, not as markup.
                zone.AddComponentParameter(18, "Type", Precision.TypePrecision.Crochet);
                zone.AddComponentParameter(19, "Texte", C003_precision.Localized);
                zone.CloseComponent();
                zone.AddMarkupContent(20, "\r\n\r\n    ");

                zone.OpenComponent<NavReponseBloc>(21);
                zone.AddComponentParameter(22, "Type", NavReponseBloc.TypeNavReponseBloc.SansQuestion);
                zone.AddAttribute(23, "ChildContent", (RenderFragment)(reponses =>
                {
                    reponses.OpenComponent<NavReponse>(24);
                    reponses.AddComponentParameter(25, "Type", NavReponse.TypeNavReponse.Base);
                    // The only reply is labelled with the shared continue text and carries the
                    // literal route name C006_MedTrau as its Href.
                    reponses.AddComponentParameter(26, "Texte", C003_reponse.Localized);
                    reponses.AddComponentParameter(27, "Href", "C006_MedTrau");
                    reponses.CloseComponent();
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(28, "\r\n\r\n    ");

                // The modal comes last inside the zone. It receives only its Decontamination
                // variant and the string btnModaleDec as IdFocus, so this page supplies no text or
                // open state for it.
                zone.OpenComponent<Modale>(29);
                zone.AddComponentParameter(30, "Type", Modale.TypeModale.Decontamination);
                zone.AddComponentParameter(31, "IdFocus", "btnModaleDec");
                zone.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
