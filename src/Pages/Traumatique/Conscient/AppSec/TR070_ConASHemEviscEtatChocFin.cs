/*
 * Renders the page at /TR070_ConASHemEviscEtatChocFin: a shared title, a Crochet Precision with
 * this page's own text, an h2 subtitle, an untitled yellow box and a white block with a numbered
 * list. These are followed by EnAttendantSecours and a Modale of type ChocSignes. Apart from the
 * precision key, every string comes from Commun resources shared with TR069 and TR071. The pages
 * differ mainly in the list's start value and, here, the extra modal. Each LocalizedString lambda
 * reads _resourceManager only when rendering calls .Localized, after injection, and a null result
 * becomes an empty string.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;

namespace Secourisme.Components.Pages.Traumatique.Conscient.AppSec
{
    [Route("/TR070_ConASHemEviscEtatChocFin")]
    public class TR070_ConASHemEviscEtatChocFin : ComponentBase
    {
        [Inject] private Microsoft.Extensions.Localization.IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; } = default!;
        [Inject] private IJSRuntime JSRuntime { get; set; } = default!;
        [Inject] private Secourisme.Data.DBContext _context { get; set; } = default!;
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; } = default!;
        [Inject] private NavigationManager _navigationManager { get; set; } = default!;

        public LocalizedString TR070_titre { get; }
        public LocalizedString TR070_precision { get; }
        public LocalizedString TR070_soustitre { get; }
        public LocalizedString TR070_boiteJauneContenu { get; }
        public LocalizedString TR070_fondBlancContenu { get; }

        public TR070_ConASHemEviscEtatChocFin()
        {
            // The same title key as TR069 and TR071.
            TR070_titre = new LocalizedString(() => _resourceManager["Commun-trau-con"] ?? "");
            // The only resource specific to this page.
            TR070_precision = new LocalizedString(() => _resourceManager["TR070_ConASHemEviscEtatChocFin-precision"] ?? "");
            TR070_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            TR070_boiteJauneContenu = new LocalizedString(() => _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "");
            // The same list markup as TR069 and TR071. Only the ol start value around it differs.
            TR070_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_ConHemEtatChocFin-fondblanc-contenu"] ?? "");
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            // Passed to TitrePage exactly as written, including the part after //.
            builder.AddComponentParameter(1, "nomPage", "TR070_ConASHemEviscEtatChocFin // b100");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                titre.AddContent(3, (MarkupString)TR070_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                // Crochet takes only Texte, so no Mot parameter is set.
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR070_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                // MarkupString lets HTML in the subtitle resource render as markup.
                contenu.AddContent(13, (MarkupString)TR070_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<BoiteJaune>(15);
                // SansTitre renders the yellow box without a heading, holding just the reminder
                // text below.
                contenu.AddComponentParameter(16, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
                contenu.AddAttribute(17, "ChildContent", (RenderFragment)(boite =>
                {
                    boite.AddContent(18, (MarkupString)TR070_boiteJauneContenu.Localized);
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(19, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(20);
                contenu.AddAttribute(21, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(22, "ol");
                    // Numbering of the shared list starts at 13 on this page, compared with 11 on
                    // TR069 and 10 on TR071.
                    fondBlanc.AddAttribute(23, "start", "13");
                    // Raw HTML from the resource becomes the list's children, so its items take
                    // the numbers from 13 upward.
                    fondBlanc.AddContent(24, (MarkupString)TR070_fondBlancContenu.Localized);
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(25, "\r\n\r\n    ");

                // Receives no parameters from this page.
                contenu.OpenComponent<EnAttendantSecours>(26);
                contenu.CloseComponent();
                contenu.AddMarkupContent(27, "\r\n\r\n    ");

                // The only page in this set that adds a Modale. The ChocSignes type is the one
                // value it passes, and sequence numbers 27 to 29 continue after
                // EnAttendantSecours.
                contenu.OpenComponent<Modale>(28);
                contenu.AddComponentParameter(29, "Type", Modale.TypeModale.ChocSignes);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
