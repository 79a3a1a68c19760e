/*
 * Renders a routed page with a localized title above a block of three green navigation buttons,
 * each passing its own Href to NavBouton. BuildRenderTree writes the render tree by hand, nesting
 * ZoneContenu, NavBoutonBloc and each NavBouton through RenderFragment lambdas. The constructor
 * only wraps resource keys in LocalizedString lambdas. The injected resource manager is read
 * later, when rendering reads Localized, because injected properties are set after construction.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Secourisme.Components.Layout;
using Secourisme.Components.Composants;
using Microsoft.JSInterop;
using Secourisme.Resources.Languages;
using Secourisme.Data;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Medical.Conscient.Obstruction
{
    [Route("/M004_ConObstruction")]
    public class M004_ConObstruction : ComponentBase
    {
        /// <summary>
        /// Sequence numbers run from 0 to 27 with no repeats across the outer builder and every
        /// nested fragment. The renderer matches frames between renders by these numbers, so they
        /// must stay fixed literals at each call site and not be computed or shuffled.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "M004_ConObstruction // b9");
            // Casting the title to MarkupString renders any HTML tags in the resource entry as
            // markup instead of escaping them.
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
                titre.AddContent(3, (MarkupString)M004_titre.Localized)));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<NavBoutonBloc>(7);
                contenu.AddComponentParameter(8, "Type", NavBoutonBloc.TypeNavBoutonBloc.BaseSansTitre);
                contenu.AddComponentParameter(9, "Id", "nbb1");
                contenu.AddAttribute(10, "ChildContent", (RenderFragment)(bloc =>
                {
                    // The three buttons differ only in Href and label. Adding a fourth means
                    // copying one of these blocks with new sequence numbers above 27.
                    bloc.OpenComponent<NavBouton>(11);
                    bloc.AddComponentParameter(12, "Type", NavBouton.TypeNavBouton.Vert);
                    bloc.AddComponentParameter(13, "Href", "M005_ConObsAdulte");
                    bloc.AddAttribute(14, "ChildContent", (RenderFragment)(bouton =>
                        bouton.AddContent(15, (MarkupString)M004_navbouton1.Localized)));
                    bloc.CloseComponent();
                    bloc.AddMarkupContent(16, "\r\n            ");

                    bloc.OpenComponent<NavBouton>(17);
                    bloc.AddComponentParameter(18, "Type", NavBouton.TypeNavBouton.Vert);
                    bloc.AddComponentParameter(19, "Href", "M012_ConObsEnfant");
                    bloc.AddAttribute(20, "ChildContent", (RenderFragment)(bouton =>
                        bouton.AddContent(21, (MarkupString)M004_navbouton2.Localized)));
                    bloc.CloseComponent();
                    bloc.AddMarkupContent(22, "\r\n            ");

                    bloc.OpenComponent<NavBouton>(23);
                    bloc.AddComponentParameter(24, "Type", NavBouton.TypeNavBouton.Vert);
                    bloc.AddComponentParameter(25, "Href", "M019_ConObsBebe");
                    bloc.AddAttribute(26, "ChildContent", (RenderFragment)(bouton =>
                        bouton.AddContent(27, (MarkupString)M004_navbouton3.Localized)));
                    bloc.CloseComponent();
                }));
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }

        public LocalizedString M004_titre { get; }
        public LocalizedString M004_navbouton1 { get; }
        public LocalizedString M004_navbouton2 { get; }
        public LocalizedString M004_navbouton3 { get; }

        public M004_ConObstruction()
        {
            // The lambda does not run here, because _resourceManager is still null during
            // construction and is set only when the renderer injects it before the first render.
            // The ?? guard turns a null lookup into an empty string, so the MarkupString cast
            // never receives null.
            M004_titre = new LocalizedString(() => _resourceManager["M004_ConObstruction-titre"] ?? "");
            M004_navbouton1 = new LocalizedString(() => _resourceManager["Commun-adulte"] ?? "");
            M004_navbouton2 = new LocalizedString(() => _resourceManager["Commun-enfant"] ?? "");
            M004_navbouton3 = new LocalizedString(() => _resourceManager["Commun-bebe"] ?? "");
        }

        [Inject]
        private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private DBContext _context { get; set; }

        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }
    }
}
