/*
 * Renders the page at route /C004_MenPhys. Inside a content zone below the title it shows an h2
 * subtitle, a titled yellow box, a Crochet-style note and a single continue link. Each text is a
 * LocalizedString created in the constructor around a resource-manager lookup and evaluated when
 * BuildRenderTree reads Localized, by which time Blazor has injected the resource manager. The
 * tree matches C003_SubsTox step for step, except for its keys, its title literal and the absence
 * of the modal.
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
    [Route("/C004_MenPhys")]
    public class C004_MenPhys : ComponentBase
    {
        public LocalizedString C004_titre { get; }
        public LocalizedString C004_soustitre { get; }
        public LocalizedString C004_boiteJauneTitre { get; }
        public LocalizedString C004_boiteJauneContenu { get; }
        public LocalizedString C004_precision { get; }
        public LocalizedString C004_reponse { get; }

        [Inject]
        private IStringLocalizer<Resources.Languages.Recherche>? _rechercheLocalizer { get; set; }
        [Inject]
        private Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; } = default!;

        [Inject]
        private Secourisme.Data.DBContext _context { get; set; } = default!;

        /// <summary>
        /// This is null while the constructor runs, because injection comes after construction.
        /// Only the lambdas below dereference it, and they do so at render time.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager? _navigationManager { get; set; }

        /// <summary>
        /// Keys use the C004_MenPhys- prefix except the reply, which shares Commun-continuer. The
        /// ?? fallback turns a null lookup into an empty string.
        /// </summary>
        public C004_MenPhys()
        {
            C004_titre = new LocalizedString(() => _resourceManager ["C004_MenPhys-titre"] ?? "");
            C004_soustitre = new LocalizedString(() => _resourceManager ["C004_MenPhys-soustitre"] ?? "");
            C004_boiteJauneTitre = new LocalizedString(() => _resourceManager ["C004_MenPhys-boitejaune-titre"] ?? "");
            C004_boiteJauneContenu = new LocalizedString(() => _resourceManager ["C004_MenPhys-boitejaune-contenu"] ?? "");
            C004_precision = new LocalizedString(() => _resourceManager ["C004_MenPhys-precision"] ?? "");
            C004_reponse = new LocalizedString(() => _resourceManager ["Commun-continuer"] ?? "");
        }

        /// <summary>
        /// Frames are numbered 0 through 27 as fixed literals. The renderer compares these numbers
        /// between renders, so a newly inserted element needs its own unused number rather than
        /// renumbering computed at run time.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "C004_MenPhys // b4");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
                titre.AddContent(3, (MarkupString)C004_titre.Localized)));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(7, "h2");
                zone.AddAttribute(8, "class", "app-fs-4");
                // The subtitle and the box body are cast to MarkupString and render as HTML. The
                // box title and note text are passed as plain strings.
                zone.AddContent(9, (MarkupString)C004_soustitre.Localized);
                zone.CloseElement();
                zone.AddMarkupContent(10, "\r\n\r\n    ");

                zone.OpenComponent<BoiteJaune>(11);
                zone.AddComponentParameter(12, "Type", BoiteJaune.TypeBoiteJaune.H2);
                zone.AddComponentParameter(13, "Titre", C004_boiteJauneTitre.Localized);
                zone.AddAttribute(14, "ChildContent", (RenderFragment)(boite =>
                    boite.AddContent(15, (MarkupString)C004_boiteJauneContenu.Localized)));
                zone.CloseComponent();
                zone.AddMarkupContent(16, "\r\n\r\n    ");

                zone.OpenComponent<Precision>(17);
                zone.AddComponentParameter(18, "Type", Precision.TypePrecision.Crochet);
                zone.AddComponentParameter(19, "Texte", C004_precision.Localized);
                zone.CloseComponent();
                zone.AddMarkupContent(20, "\r\n\r\n    ");

                zone.OpenComponent<NavReponseBloc>(21);
                // SansQuestion is the same variant used on C003_SubsTox. The single NavReponse
                // points to the literal route name C006_MedTrau and is labelled with the shared
                // continue text.
                zone.AddComponentParameter(22, "Type", NavReponseBloc.TypeNavReponseBloc.SansQuestion);
                zone.AddAttribute(23, "ChildContent", (RenderFragment)(reponses =>
                {
                    reponses.OpenComponent<NavReponse>(24);
                    reponses.AddComponentParameter(25, "Type", NavReponse.TypeNavReponse.Base);
                    reponses.AddComponentParameter(26, "Texte", C004_reponse.Localized);
                    reponses.AddComponentParameter(27, "Href", "C006_MedTrau");
                    reponses.CloseComponent();
                }));
                zone.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
