/*
 * Builds the M046_ConASAtlConPerteFin page entirely in code, with no parameters. The page has a
 * title, then a content zone holding a bracket note, an intervention heading, and a numbered list
 * in a white zone that starts at 6. After that come an EnAttendantSecours heading and card, three
 * Precision blocks and an ABC modal. The constructor wraps each resource key in a LocalizedString
 * lambda. The framework then injects _resourceManager, and BuildRenderTree reads each Localized
 * value, so every lookup runs during render in the current language.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Resources.Languages;
using Secourisme.Data;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Medical.Conscient.AppSec
{
    /// <summary>
    /// The page matches only this exact path, so no route value reaches it.
    /// </summary>
    [Route("/M046_ConASAtlConPerteFin")]
    public class M046_ConASAtlConPerteFin : ComponentBase
    {
        /// <summary>
        /// These properties are get-only and set once in the constructor. Each one repeats its
        /// resource lookup every time Localized is read, so text follows a language change on the
        /// next render.
        /// </summary>
        public LocalizedString M046_titre { get; }
        public LocalizedString M046_precision { get; }
        public LocalizedString M046_soustitre { get; }
        public LocalizedString M046_zoneblancContenu { get; }
        public LocalizedString M046_precisionMot { get; }
        public LocalizedString M046_precisionTexte { get; }

        /// <summary>
        /// This page renders the EnAttendantSecours heading and card inline from these two strings.
        /// The other pages in this document place an EnAttendantSecours component instead.
        /// </summary>
        public LocalizedString EnAttendantSecours_titre { get; }
        public LocalizedString EnAttendantSecours_texte { get; }

        /// <summary>
        /// When the constructor runs, _resourceManager is still null because injection happens
        /// after construction. Each lookup must therefore stay inside its lambda. The ?? "" turns a
        /// null lookup result into an empty string rather than null.
        /// </summary>
        public M046_ConASAtlConPerteFin() {
            M046_titre = new LocalizedString(() => _resourceManager["Commun_ConscAS-titre"] ?? "" );
            M046_precision = new LocalizedString(() => _resourceManager["M046_ConASAtlConPerteFin-precision"] ?? "" );
            M046_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "" );
            M046_zoneblancContenu = new LocalizedString(() => _resourceManager["M046_ConASAtlConPerteFin-fondBlanc-contenu"] ?? "" );
            EnAttendantSecours_titre = new LocalizedString(() => _resourceManager["EnAttendantSecours-titre"] ?? "" );
            EnAttendantSecours_texte = new LocalizedString(() => _resourceManager["EnAttendantSecours-texte"] ?? "" );
            // The Commun-note key is shared with the other pages here, so the note label matches
            // across them.
            M046_precisionMot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "" );
            M046_precisionTexte = new LocalizedString(() => _resourceManager["Commun-ASAtlCon-note-texte"] ?? "" );
        }

        /// <summary>
        /// Each sequence number is a fixed literal tied to its call site, and the render diff
        /// matches frames by these numbers. New markup needs its own numbers, and a number must
        /// never be computed or reused for different content.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder) {
            builder.OpenComponent<TitrePage>(0);
            // The nomPage text is passed verbatim as a literal.
            builder.AddComponentParameter(1, "nomPage", "M046_ConASAtlConPerteFin // b49");
            // Wrapping the text in MarkupString makes any HTML in the resource render as markup
            // instead of escaped text.
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, new MarkupString(M046_titre.Localized))));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");
            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu => {
                contenu.OpenComponent<Precision>(7);
                // The Crochet variant receives only Texte.
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", M046_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");
                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                // Here the string is added without MarkupString, so any tags in the resource would
                // show as escaped text, unlike the other blocks.
                contenu.AddContent(13, M046_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n    ");
                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone => {
                    zone.OpenElement(17, "ol");
                    // The list numbering begins at 6. If the resource markup holds li items, the
                    // first one shows as 6, the next as 7, and so on.
                    zone.AddAttribute(18, "start", "6");
                    zone.AddContent(19, new MarkupString(M046_zoneblancContenu.Localized));
                    zone.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(20, "\r\n    \r\n        ");
                contenu.OpenElement(21, "h3");
                contenu.AddAttribute(22, "class", "app-fs-3");
                contenu.AddContent(23, new MarkupString(EnAttendantSecours_titre.Localized));
                contenu.CloseElement();
                contenu.AddMarkupContent(24, "\r\n        ");
                contenu.OpenElement(25, "div");
                contenu.AddAttribute(26, "class", "app-card");
                contenu.OpenElement(27, "p");
                contenu.AddContent(28, new MarkupString(EnAttendantSecours_texte.Localized));
                contenu.CloseElement();
                contenu.CloseElement();
                contenu.AddMarkupContent(29, "\r\n        \r\n    ");
                contenu.OpenComponent<Precision>(30);
                // The Mot variant takes both a Mot label and a Texte body.
                contenu.AddComponentParameter(31, "Type", Precision.TypePrecision.Mot);
                contenu.AddComponentParameter(32, "Mot", M046_precisionMot.Localized);
                contenu.AddComponentParameter(33, "Texte", M046_precisionTexte.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(34, "\r\n        ");
                contenu.OpenComponent<Precision>(35);
                // The Oeil and ServicesPrehospitaliers variants pass only Type and no text from
                // this page.
                contenu.AddComponentParameter(36, "Type", Precision.TypePrecision.Oeil);
                contenu.CloseComponent();
                contenu.AddMarkupContent(37, "\r\n        ");
                contenu.OpenComponent<Precision>(38);
                contenu.AddComponentParameter(39, "Type", Precision.TypePrecision.ServicesPrehospitaliers);
                contenu.CloseComponent();
                contenu.AddMarkupContent(40, "\r\n\r\n    ");
                contenu.OpenComponent<Modale>(41);
                // The modal gets only its Type, ABC, and is added last inside the content zone.
                contenu.AddComponentParameter(42, "Type", Modale.TypeModale.ABC);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }

        [Inject]
        private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
        [Inject]
        private IJSRuntime JSRuntime { get; set; } = default!;
        [Inject]
        private DBContext _context { get; set; } = default!;
        [Inject]
        private ILocalizationResourceManager _resourceManager {get; set;} = default!;
        [Inject]
        private NavigationManager _navigationManager { get; set; } = default!;
    }
}
