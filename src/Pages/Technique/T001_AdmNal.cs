/*
 * Renders the page at /T001_AdmNal: a TitrePage header made of two title strings, then a
 * ZoneContenu with a white block of content and a Precision note. The constructor creates each
 * text as a LocalizedString whose lambda reads _resourceManager only when BuildRenderTree asks for
 * .Localized. By then Blazor has set the injected properties, so the constructor can define the
 * texts before injection. If the resource manager returns null for a key, ?? "" turns it into an
 * empty string, so nothing is shown.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;

namespace Secourisme.Components.Pages.Technique
{
    [Route("/T001_AdmNal")]
    public class T001_AdmNal : ComponentBase
    {
        [Inject] private Microsoft.Extensions.Localization.IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; } = default!;
        [Inject] private IJSRuntime JSRuntime { get; set; } = default!;
        [Inject] private Secourisme.Data.DBContext _context { get; set; } = default!;
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; } = default!;
        [Inject] private NavigationManager _navigationManager { get; set; } = default!;

        public LocalizedString T001_titre { get; }
        public LocalizedString T001_titre2 { get; }
        public LocalizedString T001_contenu { get; }
        public LocalizedString T001_precisionmot { get; }
        public LocalizedString T001_precisiontexte { get; }

        public T001_AdmNal()
        {
            // The lambda delays the lookup. Reading _resourceManager directly in the constructor
            // would hit a property that Blazor has not injected yet.
            T001_titre = new LocalizedString(() => _resourceManager["T001_AdmNal-titre"] ?? "");
            T001_titre2 = new LocalizedString(() => _resourceManager["T001_AdmNal-titre2"] ?? "");
            T001_contenu = new LocalizedString(() => _resourceManager["T001_AdmNal-contenu"] ?? "");
            // The note word comes from a shared Commun- key, not a T001 key, so changing that
            // resource changes its text here too.
            T001_precisionmot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            T001_precisiontexte = new LocalizedString(() => _resourceManager["T001_AdmNal-precisiontexte"] ?? "");
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Blazor uses the literal sequence numbers 0 to 16 to diff renders. Any node added
            // here needs its own number, placed in source order.
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "T001_AdmNal");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // Casting to MarkupString inserts the resource text as raw HTML instead of encoded
                // text, so tags in the translation are rendered.
                titre.AddContent(3, (MarkupString)T001_titre.Localized);
                // Raw whitespace placed between the two title parts inside the TitrePage content.
                titre.AddMarkupContent(4, "\r\n        ");
                titre.AddContent(5, (MarkupString)T001_titre2.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(6, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(7);
            builder.AddAttribute(8, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<ZoneFondBlanc>(9);
                contenu.AddAttribute(10, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.AddContent(11, (MarkupString)T001_contenu.Localized);
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(12, "\r\n    ");

                contenu.OpenComponent<Precision>(13);
                // The Mot type passes both a Mot and a Texte, while TR069 to TR071 use Crochet and
                // pass only Texte.
                contenu.AddComponentParameter(14, "Type", Precision.TypePrecision.Mot);
                contenu.AddComponentParameter(15, "Mot", T001_precisionmot.Localized);
                contenu.AddComponentParameter(16, "Texte", T001_precisiontexte.Localized);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
