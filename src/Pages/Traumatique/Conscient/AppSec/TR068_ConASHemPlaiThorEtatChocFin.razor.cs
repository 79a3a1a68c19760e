/*
 * Renders a routed Blazor page that ends a conscious trauma bleeding branch, building its output
 * by hand in BuildRenderTree. The constructor ties each text to a resource key through a lambda
 * that runs later. Each render puts the texts, as raw HTML, into a title, a bracketed note, a
 * subtitle, an untitled yellow box, a white zone numbered from 9, a waiting block and a
 * shock-signs modal. There are no navigation buttons. Only the precision key and nomPage differ
 * from TR067_ConASHemPlaiCorpEtrEtatChocFin.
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
    [Route("/TR068_ConASHemPlaiThorEtatChocFin")]
    public class TR068_ConASHemPlaiThorEtatChocFin : ComponentBase
    {
        [Inject]
        private Microsoft.Extensions.Localization.IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private DBContext _context { get; set; }

        /// <summary>
        /// The resource manager behind every text. The framework sets it after construction, which
        /// is why the texts below are read through lambdas.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }

        public LocalizedString TR068_titre { get; }
        public LocalizedString TR068_precision { get; }
        public LocalizedString TR068_soustitre { get; }
        public LocalizedString TR068_boiteJauneContenu { get; }
        public LocalizedString TR068_fondBlancContenu { get; }

        public TR068_ConASHemPlaiThorEtatChocFin()
        {
            // Each lambda captures this and reads _resourceManager only when it is invoked. A null
            // result from the indexer is replaced with an empty string before the text is
            // rendered.
            TR068_titre = new(() => _resourceManager["Commun-trau-con"] ?? "");
            // This page's own key. The other keys here are shared with
            // TR067_ConASHemPlaiCorpEtrEtatChocFin.
            TR068_precision = new(() => _resourceManager["TR068_ConASHemPlaiThorEtatChocFin-precision"] ?? "");
            TR068_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");
            TR068_boiteJauneContenu = new(() => _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "");
            TR068_fondBlancContenu = new(() => _resourceManager["Commun_ConHemEtatChocFin-fondblanc-contenu"] ?? "");
        }

        /// <summary>
        /// All sequence numbers are literals, unique and increasing across the method and its
        /// nested fragments, because the renderer pairs frames between renders by them.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR068_ConASHemPlaiThorEtatChocFin // b98");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                titre.AddContent(3, (MarkupString)TR068_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR068_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                contenu.AddContent(13, (MarkupString)TR068_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<BoiteJaune>(15);
                contenu.AddComponentParameter(16, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
                contenu.AddAttribute(17, "ChildContent", (RenderFragment)(boite =>
                {
                    // Raw HTML insertion: markup in the yellow-box resource text becomes real
                    // elements, not escaped text.
                    boite.AddContent(18, (MarkupString)TR068_boiteJauneContenu.Localized);
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(19, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(20);
                contenu.AddAttribute(21, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(22, "ol");
                    // With start set to 9, the first item from the resource text is numbered 9
                    // instead of 1.
                    fondBlanc.AddAttribute(23, "start", "9");
                    fondBlanc.AddContent(24, (MarkupString)TR068_fondBlancContenu.Localized);
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(25, "\r\n\r\n    ");

                contenu.OpenComponent<EnAttendantSecours>(26);
                contenu.CloseComponent();
                contenu.AddMarkupContent(27, "\r\n\r\n    ");

                // The final child of the content zone, a modal selected by the ChocSignes type
                // with no text passed from this page.
                contenu.OpenComponent<Modale>(28);
                contenu.AddComponentParameter(29, "Type", Modale.TypeModale.ChocSignes);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
