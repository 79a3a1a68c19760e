/*
 * Renders a routed Blazor page that closes one conscious trauma bleeding branch, building its
 * output by hand in BuildRenderTree. The constructor binds each text to a resource key through a
 * deferred lambda. Each render inserts the resolved texts as raw HTML into shared components: a
 * title, a bracketed note, a subtitle, an untitled yellow box, a white zone whose list starts at
 * 9, a waiting block and a shock-signs modal. It offers no navigation buttons. Apart from its
 * precision key and nomPage, it uses the same keys and layout as
 * TR068_ConASHemPlaiThorEtatChocFin.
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
    [Route("/TR067_ConASHemPlaiCorpEtrEtatChocFin")]
    public class TR067_ConASHemPlaiCorpEtrEtatChocFin : ComponentBase
    {
        [Inject]
        private Microsoft.Extensions.Localization.IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private DBContext _context { get; set; }

        /// <summary>
        /// Provides every text on the page. It is assigned after construction, so it is read only
        /// inside the constructor's lambdas.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }

        public LocalizedString TR067_titre { get; }
        public LocalizedString TR067_precision { get; }
        public LocalizedString TR067_soustitre { get; }
        public LocalizedString TR067_boiteJauneContenu { get; }
        public LocalizedString TR067_fondBlancContenu { get; }

        public TR067_ConASHemPlaiCorpEtrEtatChocFin()
        {
            // Each lambda reads _resourceManager when it is invoked, not while the constructor
            // runs, when the property is still unset. A null lookup becomes an empty string.
            TR067_titre = new(() => _resourceManager["Commun-trau-con"] ?? "");
            TR067_precision = new(() => _resourceManager["TR067_ConASHemPlaiCorpEtrEtatChocFin-precision"] ?? "");
            TR067_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");
            // These two keys are also read by TR068_ConASHemPlaiThorEtatChocFin, so editing their
            // resource entries changes both pages.
            TR067_boiteJauneContenu = new(() => _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "");
            TR067_fondBlancContenu = new(() => _resourceManager["Commun_ConHemEtatChocFin-fondblanc-contenu"] ?? "");
        }

        /// <summary>
        /// Sequence numbers are fixed literals that increase through the method and its nested
        /// fragments, so the renderer can match frames between renders. Any added frame needs a new
        /// unused literal.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR067_ConASHemPlaiCorpEtrEtatChocFin // b97");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                titre.AddContent(3, (MarkupString)TR067_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR067_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                contenu.AddContent(13, (MarkupString)TR067_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<BoiteJaune>(15);
                contenu.AddComponentParameter(16, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
                contenu.AddAttribute(17, "ChildContent", (RenderFragment)(boite =>
                {
                    // The MarkupString cast inserts the resource text as raw HTML inside the
                    // untitled yellow box.
                    boite.AddContent(18, (MarkupString)TR067_boiteJauneContenu.Localized);
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(19, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(20);
                contenu.AddAttribute(21, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(22, "ol");
                    // The list counter starts at 9, so items in the resource text are numbered 9,
                    // 10 and so on.
                    fondBlanc.AddAttribute(23, "start", "9");
                    fondBlanc.AddContent(24, (MarkupString)TR067_fondBlancContenu.Localized);
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(25, "\r\n\r\n    ");

                contenu.OpenComponent<EnAttendantSecours>(26);
                contenu.CloseComponent();
                contenu.AddMarkupContent(27, "\r\n\r\n    ");

                // Closes the content zone with the shock-signs modal, configured only by its type.
                contenu.OpenComponent<Modale>(28);
                contenu.AddComponentParameter(29, "Type", Modale.TypeModale.ChocSignes);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
