/*
 * Renders the page at /TR071_ConASHemIntEtatChocFin. It has the same layout as TR069: a shared
 * title, a Crochet Precision with this page's text, an h2 subtitle, an untitled yellow box, a
 * white block with a numbered list, and EnAttendantSecours. Only the precision key belongs to this
 * page. The other strings use Commun keys also read by TR069 and TR070, so changes to those
 * resources show on all three. The constructor builds LocalizedString lambdas that reach
 * _resourceManager only when BuildRenderTree reads .Localized, after injection, and a null lookup
 * renders as an empty string.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;

namespace Secourisme.Components.Pages.Traumatique.Conscient.AppSec
{
    [Route("/TR071_ConASHemIntEtatChocFin")]
    public class TR071_ConASHemIntEtatChocFin : ComponentBase
    {
        [Inject] private Microsoft.Extensions.Localization.IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; } = default!;
        [Inject] private IJSRuntime JSRuntime { get; set; } = default!;
        [Inject] private Secourisme.Data.DBContext _context { get; set; } = default!;
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; } = default!;
        [Inject] private NavigationManager _navigationManager { get; set; } = default!;

        public LocalizedString TR071_titre { get; }
        public LocalizedString TR071_precision { get; }
        public LocalizedString TR071_soustitre { get; }
        public LocalizedString TR071_boiteJauneContenu { get; }
        public LocalizedString TR071_fondBlancContenu { get; }

        public TR071_ConASHemIntEtatChocFin()
        {
            // A shared key, so the title matches TR069 and TR070.
            TR071_titre = new LocalizedString(() => _resourceManager["Commun-trau-con"] ?? "");
            // The one page-specific resource. The rest of the page repeats the shared texts.
            TR071_precision = new LocalizedString(() => _resourceManager["TR071_ConASHemIntEtatChocFin-precision"] ?? "");
            TR071_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            TR071_boiteJauneContenu = new LocalizedString(() => _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "");
            // The same list resource as TR069 and TR070. Its numbering is set by the start
            // attribute, not by the text.
            TR071_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_ConHemEtatChocFin-fondblanc-contenu"] ?? "");
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            // The full string, including the text after //, goes to TitrePage as is.
            builder.AddComponentParameter(1, "nomPage", "TR071_ConASHemIntEtatChocFin // b96");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // As raw HTML through MarkupString, tags in the title translation are rendered,
                // not escaped.
                titre.AddContent(3, (MarkupString)TR071_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                // Crochet is paired with only a Texte parameter here.
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR071_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                contenu.AddContent(13, (MarkupString)TR071_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<BoiteJaune>(15);
                // Untitled yellow box. Its content is the shared reminder resource.
                contenu.AddComponentParameter(16, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
                contenu.AddAttribute(17, "ChildContent", (RenderFragment)(boite =>
                {
                    boite.AddContent(18, (MarkupString)TR071_boiteJauneContenu.Localized);
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(19, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(20);
                contenu.AddAttribute(21, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(22, "ol");
                    // The list starts at 10 here, the lowest of the three pages: TR069 starts at
                    // 11 and TR070 at 13.
                    fondBlanc.AddAttribute(23, "start", "10");
                    // MarkupString lets the resource's list items become children of this ol,
                    // numbered from 10.
                    fondBlanc.AddContent(24, (MarkupString)TR071_fondBlancContenu.Localized);
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(25, "\r\n\r\n    ");

                // The last block on the page. No parameters are passed.
                contenu.OpenComponent<EnAttendantSecours>(26);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
