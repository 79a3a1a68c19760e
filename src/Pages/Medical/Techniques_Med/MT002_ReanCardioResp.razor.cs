/*
 * Renders a routed page with a localized title and a block of three green navigation buttons, each
 * leading to a page for one age group, and carries the route's integer num into every link. The
 * constructor wraps each resource lookup in a lambda, so the text is fetched through the injected
 * resource manager only when Localized is read during rendering. OnInitializedAsync builds the
 * three link targets from num, and BuildRenderTree then reads those fields and the localized
 * strings to emit the component tree.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Medical.Techniques_Med
{
    /// <summary>
    /// The int constraint means a URL whose last segment is not an integer does not match this
    /// route, so num always holds a parsed integer here.
    /// </summary>
    [Route("/MT002_ReanCardioResp/{num:int}")]
    public class MT002_ReanCardioResp : ComponentBase
    {
        [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
	[Inject] private NavigationManager _navigationManager { get; set; }

        /// <summary>
        /// Bound from the {num} route segment and appended unchanged to each of the three child
        /// pages' URLs.
        /// </summary>
        [Parameter]
        public int num { get; set; }

        public LocalizedString MT002_titre { get; }
        public LocalizedString MT002_navbouton1 { get; }
        public LocalizedString MT002_navbouton2 { get; }
        public LocalizedString MT002_navbouton3 { get; }
        /// <summary>
        /// These start empty and are filled in OnInitializedAsync; BuildRenderTree passes them as
        /// the Href of the three buttons.
        /// </summary>
        public string MT003_Href = "";
        public string MT004_Href = "";
        public string MT005_Href = "";

        /// <summary>
        /// Injected properties are assigned after construction, so each lookup sits inside a lambda
        /// instead of reading _resourceManager here, where it is not yet set.
        /// </summary>
        public MT002_ReanCardioResp()
        {
            MT002_titre = new LocalizedString(() => $"{_resourceManager["MT002_ReanCardioResp-titre"]}" ?? "");
            MT002_navbouton1 = new LocalizedString(() => $"{_resourceManager["Commun-adulte"]}" ?? "");
            MT002_navbouton2 = new LocalizedString(() => $"{_resourceManager["Commun-enfant"]}" ?? "");
            MT002_navbouton3 = new LocalizedString(() => $"{_resourceManager["Commun-bebe"]}" ?? "");
        }

        /// <summary>
        /// Runs once for the component instance, and since it never awaits, the fields are set
        /// before the first render; for num = 5 the adult link becomes MT003_ArrCarResAduInconsc/5.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            MT003_Href = "MT003_ArrCarResAduInconsc/" + num.ToString();
            MT004_Href= "MT004_ArrCarResEnfInconsc/" + num.ToString();
            MT005_Href = "MT005_ArrCarResBbInconsc/" + num.ToString();
        }

        /// <summary>
        /// The integers passed to the builder are sequence numbers that Blazor's diffing uses to
        /// match nodes between renders, so each must stay a fixed constant and be distinct within
        /// this method.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "MT002_ReanCardioResp // b9");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // Casting to MarkupString inserts the resource text as raw HTML instead of
                // encoding it, so any markup inside the translation takes effect.
                titre.AddContent(3, (MarkupString)MT002_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenComponent<NavBoutonBloc>(7);
                zone.AddComponentParameter(8, "Type", NavBoutonBloc.TypeNavBoutonBloc.BaseSansTitre);
                zone.AddComponentParameter(9, "Id", "nbb1");
                zone.AddAttribute(10, "ChildContent", (RenderFragment)(bloc =>
                {
                    // The three buttons share one shape and differ only in Href and label; the
                    // order they are emitted here is the order they appear on the page.
                    bloc.OpenComponent<NavBouton>(11);
                    bloc.AddComponentParameter(12, "Type", NavBouton.TypeNavBouton.Vert);
                    bloc.AddComponentParameter(13, "Href", MT003_Href);
                    bloc.AddAttribute(14, "ChildContent", (RenderFragment)(bouton =>
                    {
                        bouton.AddContent(15, (MarkupString)MT002_navbouton1.Localized);
                    }));
                    bloc.CloseComponent();
                    bloc.AddMarkupContent(16, "\r\n            ");

                    bloc.OpenComponent<NavBouton>(17);
                    bloc.AddComponentParameter(18, "Type", NavBouton.TypeNavBouton.Vert);
                    bloc.AddComponentParameter(19, "Href", MT004_Href);
                    bloc.AddAttribute(20, "ChildContent", (RenderFragment)(bouton =>
                    {
                        bouton.AddContent(21, (MarkupString)MT002_navbouton2.Localized);
                    }));
                    bloc.CloseComponent();
                    bloc.AddMarkupContent(22, "\r\n            ");

                    bloc.OpenComponent<NavBouton>(23);
                    bloc.AddComponentParameter(24, "Type", NavBouton.TypeNavBouton.Vert);
                    bloc.AddComponentParameter(25, "Href", MT005_Href);
                    bloc.AddAttribute(26, "ChildContent", (RenderFragment)(bouton =>
                    {
                        bouton.AddContent(27, (MarkupString)MT002_navbouton3.Localized);
                    }));
                    bloc.CloseComponent();
                }));
                zone.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
