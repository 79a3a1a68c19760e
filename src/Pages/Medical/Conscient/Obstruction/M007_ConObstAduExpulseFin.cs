/*
 * Renders the closing page of this branch: a title, a precision note, a heading, and a numbered
 * block whose start comes from the route. These are followed by Precision blocks of the Oeil and
 * ServicesPrehospitaliers types and a Modale of type ABC, with no yes/no navigation. It is reached
 * from M006_ConObsAduSon with /7 appended, so the linking page chooses the list number.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Secourisme.Data;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using static Secourisme.Components.Composants.NavReponse;
using static Secourisme.Components.Composants.NavReponseBloc;
using static Secourisme.Components.Composants.Precision;
using static Secourisme.Components.Composants.Modale;
namespace Secourisme.Components.Pages.Medical.Conscient.Obstruction
{
    /// <summary>
    /// There are two routes. The bare path leaves num at its default of 0. The {num:int} form fills
    /// num from the last segment, but only matches when that segment parses as an integer, so a
    /// path ending in /abc matches neither route.
    /// </summary>
    [Route("/M007_ConObstAduExpulseFin")]
    [Route("/M007_ConObstAduExpulseFin/{num:int}")]
    public class M007_ConObstAduExpulseFin : ComponentBase
    {
        // Services injectés
        [Inject] private Microsoft.Extensions.Localization.IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }

        // Propriétés
        [Parameter] public int num {get; set;}
        public LocalizedString M007_titre { get; }
        public LocalizedString M007_precision { get; }
        public LocalizedString M007_soustitre { get; }
        public LocalizedString M007_zoneblanc { get; }

        
        // Constructeur
        public M007_ConObstAduExpulseFin()
        {
            // Only four texts are looked up because the page has no question or answers. The
            // lookups are deferred as in M005.
            M007_titre = new LocalizedString(() => _resourceManager["M007_ConObstAduExpulseFin-titre"] ?? "");
            M007_precision = new LocalizedString(() => _resourceManager["M007_ConObstAduExpulseFin-precision"] ?? "");
            M007_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            M007_zoneblanc = new LocalizedString(() => _resourceManager["M007_ConObstAduExpulseFin-zoneblanc-contenu"] ?? "");
        }

        // Rendu
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "M007_ConObstAduExpulseFin // b12");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                titre.AddContent(3, new MarkupString(M007_titre.Localized));
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", M007_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                contenu.AddContent(13, new MarkupString(M007_soustitre.Localized));
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
                {
                    zone.OpenElement(17, "ol");
                    // num is passed as an int and becomes the ol's start attribute: it is 7 when
                    // reached from M006 and 0 through the bare route.
                    zone.AddAttribute(18, "start", num);
                    // As in M006, the markup goes straight into the ol with no li wrapper.
                    zone.AddContent(19, new MarkupString(M007_zoneblanc.Localized));
                    zone.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(20, "\r\n\r\n    ");

                contenu.OpenComponent<Precision>(21);
                // These two Precision blocks set only a Type and pass no Texte, unlike the Crochet
                // block above.
                contenu.AddComponentParameter(22, "Type", TypePrecision.Oeil);
                contenu.CloseComponent();
                contenu.AddMarkupContent(23, "\r\n    ");
                contenu.OpenComponent<Precision>(24);
                contenu.AddComponentParameter(25, "Type", TypePrecision.ServicesPrehospitaliers);
                contenu.CloseComponent();
                contenu.AddMarkupContent(26, "\r\n\r\n\r\n    ");

                // The Modale comes last in the content zone and has only its Type set.
                contenu.OpenComponent<Modale>(27);
                contenu.AddComponentParameter(28, "Type", TypeModale.ABC);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
