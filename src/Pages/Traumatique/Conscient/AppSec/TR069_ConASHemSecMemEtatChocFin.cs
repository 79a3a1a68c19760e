/*
 * Renders the page at /TR069_ConASHemSecMemEtatChocFin. Inside ZoneContenu it shows, in order, a
 * Crochet Precision, an h2 subtitle, an untitled yellow box, a white block holding a numbered
 * list, and the EnAttendantSecours component. Only the precision text uses a TR069 key. The title,
 * subtitle, box and list come from Commun keys that TR070 and TR071 also read, so editing those
 * resources changes all three pages. The LocalizedString lambdas are created in the constructor
 * but read _resourceManager only during rendering, after injection, and a null lookup renders as
 * an empty string.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;

namespace Secourisme.Components.Pages.Traumatique.Conscient.AppSec
{
    [Route("/TR069_ConASHemSecMemEtatChocFin")]
    public class TR069_ConASHemSecMemEtatChocFin : ComponentBase
    {
        [Inject] private Microsoft.Extensions.Localization.IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; } = default!;
        [Inject] private IJSRuntime JSRuntime { get; set; } = default!;
        [Inject] private Secourisme.Data.DBContext _context { get; set; } = default!;
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; } = default!;
        [Inject] private NavigationManager _navigationManager { get; set; } = default!;

        public LocalizedString TR069_titre { get; }
        public LocalizedString TR069_precision { get; }
        public LocalizedString TR069_soustitre { get; }
        public LocalizedString TR069_boiteJauneContenu { get; }
        public LocalizedString TR069_fondBlancContenu { get; }

        public TR069_ConASHemSecMemEtatChocFin()
        {
            // A shared key: TR070 and TR071 show the same title text.
            TR069_titre = new LocalizedString(() => _resourceManager["Commun-trau-con"] ?? "");
            // The only page-specific resource key. It is the main text that sets this page apart
            // from TR070 and TR071.
            TR069_precision = new LocalizedString(() => _resourceManager["TR069_ConASHemSecMemEtatChocFin-precision"] ?? "");
            TR069_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            TR069_boiteJauneContenu = new LocalizedString(() => _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "");
            TR069_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_ConHemEtatChocFin-fondblanc-contenu"] ?? "");
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            // The whole literal, including the text after //, is passed to TitrePage unchanged as
            // one string.
            builder.AddComponentParameter(1, "nomPage", "TR069_ConASHemSecMemEtatChocFin // b99");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // MarkupString renders the title resource as HTML, not escaped text.
                titre.AddContent(3, (MarkupString)TR069_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                // Crochet gets only a Texte parameter. No Mot is passed here, unlike the Mot note
                // in T001.
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR069_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                // A plain h2 element, not a component. Its look depends on the app-fs-4 class.
                contenu.AddAttribute(12, "class", "app-fs-4");
                contenu.AddContent(13, (MarkupString)TR069_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<BoiteJaune>(15);
                // SansTitre selects the untitled form of BoiteJaune, so the box shows only its
                // ChildContent.
                contenu.AddComponentParameter(16, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
                contenu.AddAttribute(17, "ChildContent", (RenderFragment)(boite =>
                {
                    boite.AddContent(18, (MarkupString)TR069_boiteJauneContenu.Localized);
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(19, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(20);
                contenu.AddAttribute(21, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(22, "ol");
                    // start makes the browser number the first list item 11. TR070 and TR071 put
                    // the same shared resource in their lists starting at 13 and 10, so each page
                    // sets its numbering here, not in the text.
                    fondBlanc.AddAttribute(23, "start", "11");
                    // Because of the MarkupString cast, list-item tags in the resource are parsed
                    // as children of this ol. Plain text would show as a single unnumbered run.
                    fondBlanc.AddContent(24, (MarkupString)TR069_fondBlancContenu.Localized);
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(25, "\r\n\r\n    ");

                // Closes the content area. No parameters are passed from this page.
                contenu.OpenComponent<EnAttendantSecours>(26);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
