/*
 * Renders a longer localized protocol page as a Blazor component built in code. It shows a title,
 * then a white box holding three safety icons, a symptoms heading and paragraph, and an ordered
 * list whose steps include four lettered items. After that come a note block and a closing
 * subheading with its text. Texts come from the resource manager through LocalizedString lambdas
 * that only run when BuildRenderTree reads .Localized, after injection has set the manager. The
 * helpers AjouterIcone and AjouterLettre each take a starting sequence number and reserve four
 * consecutive numbers, and the callers' literals skip accordingly.
 */
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Text.Json;
using Microsoft.JSInterop;
using Microsoft.Extensions.Localization;
using Secourisme.Resources.Languages;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;


namespace Secourisme.Components.Pages.Protocole
{


    /// <summary>
    /// The route path matches the nomPage value that BuildRenderTree passes to TitrePage.
    /// </summary>
    [Route("/P030_ArrCardAdu")]
    public class P030_ArrCardAdu : ComponentBase
    {

        [Inject]
        private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
        [Inject]
        private IJSRuntime JSRuntime { get; set; } = default!;
        [Inject]
        private DBContext _context { get; set; } = default!;
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; } = default!;
        [Inject]
        private NavigationManager _navigationManager { get; set; } = default!;
        public LocalizedString P030_titre { get; }
        public LocalizedString P030_protoc { get; }
        public LocalizedString P030_sstitre_sign_sym { get; }
        public LocalizedString P030_sign_sym { get; }
        public LocalizedString P030_interv1 { get; }
        public LocalizedString P030_intervL { get; }
        public LocalizedString P030_interv2 { get; }
        public LocalizedString P030_intervC { get; }
        public LocalizedString P030_intervA { get; }
        public LocalizedString P030_intervB { get; }
        public LocalizedString P030_interv3 { get; }
        public LocalizedString P030_precision_mot { get; }
        public LocalizedString P030_precision_texte { get; }
        public LocalizedString P030_dea_sstitre { get; }
        public LocalizedString P030_dea_contenu { get; }
        private LocalizedString accessibilite_texte_Securite { get; }
        private LocalizedString accessibilite_texte_Gants { get; }
        private LocalizedString accessibilite_texte_Masque { get; }



        /// <summary>
        /// No resource is read here, because [Inject] properties are still unset during
        /// construction. Each lambda is evaluated on every .Localized read, which picks up the
        /// culture current at render time.
        /// </summary>
        public P030_ArrCardAdu()
        {
            P030_titre = new(() => _resourceManager["P030_ArrCardAdu-titre"] ?? "");
            P030_protoc = new(() => _resourceManager["Commun-protoc-med"] ?? "");
            // A null lookup concatenates as empty and gives "<b></b>". The tags show as bold
            // because the text is rendered as MarkupString.
            P030_sstitre_sign_sym = new(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            P030_sign_sym = new(() => _resourceManager["P030_ArrCardAdu-sign-symp"] ?? "");
            P030_interv1 = new(() => _resourceManager["P030_ArrCardAdu-fondblanc-contenu1"] ?? "");
            P030_intervL = new(() => _resourceManager["P030_ArrCardAdu-fondblanc-contenu2"] ?? "");
            P030_interv2 = new(() => _resourceManager["P030_ArrCardAdu-fondblanc-contenu3"] ?? "");
            // The lettered items C, A and B take the numbered resource keys 4, 5 and 6 in that
            // order, matching the order they are rendered below.
            P030_intervC = new(() => _resourceManager["P030_ArrCardAdu-fondblanc-contenu4"] ?? "");
            P030_intervA = new(() => _resourceManager["P030_ArrCardAdu-fondblanc-contenu5"] ?? "");
            P030_intervB = new(() => _resourceManager["P030_ArrCardAdu-fondblanc-contenu6"] ?? "");
            P030_interv3 = new(() => _resourceManager["P030_ArrCardAdu-fondblanc-contenu7"] ?? "");
            P030_precision_mot = new(() => _resourceManager["Commun-note"] ?? "");
            P030_precision_texte = new(() => _resourceManager["P030_ArrCardAdu-precision"] ?? "");
            // The subheading and body of the final section use resource keys 8 and 9 from the same
            // numbered series as the list items.
            P030_dea_sstitre = new(() => _resourceManager["P030_ArrCardAdu-fondblanc-contenu8"] ?? "");
            P030_dea_contenu = new(() => _resourceManager["P030_ArrCardAdu-fondblanc-contenu9"] ?? "");

            accessibilite_texte_Securite = new(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
            accessibilite_texte_Gants = new(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
            accessibilite_texte_Masque = new(() => _resourceManager["accessibilite_texte_Masque"] ?? "");



        }

        /// <summary>
        /// Sequence numbers are fixed literals, strictly rising within each builder. Blazor's diff
        /// matches frames by these numbers, so new frames need fresh numbers past the helpers'
        /// reserved ranges.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "P030_ArrCardAdu");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                titre.AddContent(3, new MarkupString(P030_titre.Localized));
                titre.AddMarkupContent(4, "\r\n    ");
                titre.OpenElement(5, "span");
                titre.AddContent(6, new MarkupString(P030_protoc.Localized));
                // The literal protocol number is appended after the localized protocol label.
                titre.AddContent(7, " 3");
                titre.CloseElement();
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(8, "\r\n\r\n");
            builder.OpenComponent<ZoneContenu>(9);
            builder.AddAttribute(10, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<ZoneFondBlanc>(11);
                contenu.AddAttribute(12, "ChildContent", (RenderFragment)(fond =>
                {
                    fond.OpenElement(13, "p");
                    // Each AjouterIcone call uses four numbers: 14 through 17 here, 19 through 22
                    // and 24 through 27 below. That is why the markup frames between them sit at
                    // 18, 23 and 28.
                    AjouterIcone(fond, 14, "img/icone-attention-securite.svg", accessibilite_texte_Securite);
                    fond.AddMarkupContent(18, "\r\n            ");
                    AjouterIcone(fond, 19, "img/icone-gant.svg", accessibilite_texte_Gants);
                    fond.AddMarkupContent(23, "\r\n            ");
                    AjouterIcone(fond, 24, "img/icone-masque.svg", accessibilite_texte_Masque);
                    fond.CloseElement();
                    fond.AddMarkupContent(28, "\r\n\r\n        ");

                    fond.OpenElement(29, "h2");
                    fond.AddAttribute(30, "class", "app-fs-2");
                    fond.AddContent(31, new MarkupString(P030_sstitre_sign_sym.Localized));
                    fond.CloseElement();
                    fond.AddMarkupContent(32, "\r\n        ");

                    fond.OpenElement(33, "p");
                    fond.AddContent(34, new MarkupString(P030_sign_sym.Localized));
                    fond.CloseElement();
                    fond.AddMarkupContent(35, "\r\n        ");

                    fond.OpenElement(36, "ol");
                    fond.AddContent(37, new MarkupString(P030_interv1.Localized));
                    // The whitespace strings only add spacing in the produced HTML; their sequence
                    // numbers still have to fit between the reserved ranges.
                    fond.AddMarkupContent(38, "            \r\n            ");
                    // AjouterLettre uses 39 through 42, so the next frame is 43.
                    AjouterLettre(fond, 39, Lettre.LettreType.L, P030_intervL);
                    fond.AddMarkupContent(43, "\r\n            ");
                    fond.AddContent(44, new MarkupString(P030_interv2.Localized));
                    fond.AddMarkupContent(45, "     \r\n            ");
                    // The C, A and B items take 46 to 49, 51 to 54 and 56 to 59, leaving 50, 55
                    // and 60 for the spacing frames.
                    AjouterLettre(fond, 46, Lettre.LettreType.C, P030_intervC);
                    fond.AddMarkupContent(50, "\r\n            ");
                    AjouterLettre(fond, 51, Lettre.LettreType.A, P030_intervA);
                    fond.AddMarkupContent(55, "\r\n            ");
                    AjouterLettre(fond, 56, Lettre.LettreType.B, P030_intervB);
                    fond.AddMarkupContent(60, "          \r\n            ");
                    fond.AddContent(61, new MarkupString(P030_interv3.Localized));
                    fond.CloseElement();
                    fond.AddMarkupContent(62, "\r\n\r\n        ");

                    // Mot and Texte are passed as plain strings; the Precision component decides
                    // how they are shown.
                    fond.OpenComponent<Precision>(63);
                    fond.AddComponentParameter(64, "Type", Precision.TypePrecision.Mot);
                    fond.AddComponentParameter(65, "Mot", P030_precision_mot.Localized);
                    fond.AddComponentParameter(66, "Texte", P030_precision_texte.Localized);
                    fond.CloseComponent();
                    fond.AddMarkupContent(67, "\r\n        \r\n        ");

                    // This heading is an h3 but uses the same app-fs-2 class as the h2 above, so
                    // both may look alike.
                    fond.OpenElement(68, "h3");
                    fond.AddAttribute(69, "class", "app-fs-2");
                    fond.AddContent(70, new MarkupString(P030_dea_sstitre.Localized));
                    fond.CloseElement();
                    fond.AddMarkupContent(71, "\r\n        ");
                    // The section body is added straight into the white box as raw markup, with no
                    // wrapping element, so any paragraphs must come from the resource text itself.
                    fond.AddContent(72, new MarkupString(P030_dea_contenu.Localized));
                }));
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Emits one img on sequence through sequence+3 with a fixed source path, the localized alt
        /// text read at render time, and a shared CSS class.
        /// </summary>
        private static void AjouterIcone(RenderTreeBuilder builder, int sequence, string source, LocalizedString texte)
        {
            builder.OpenElement(sequence, "img");
            builder.AddAttribute(sequence + 1, "src", source);
            builder.AddAttribute(sequence + 2, "alt", texte.Localized);
            builder.AddAttribute(sequence + 3, "class", "app-symboles-image");
            builder.CloseElement();
        }

        /// <summary>
        /// Emits a Lettre of the given type with the localized text as raw-markup child content.
        /// The inner +3 is written into the child fragment's builder but is kept inside this
        /// four-number block so callers' spacing stays consistent.
        /// </summary>
        private static void AjouterLettre(RenderTreeBuilder builder, int sequence, Lettre.LettreType type, LocalizedString texte)
        {
            builder.OpenComponent<Lettre>(sequence);
            builder.AddComponentParameter(sequence + 1, "Type", type);
            builder.AddAttribute(sequence + 2, "ChildContent", (RenderFragment)(lettre =>
            {
                lettre.AddContent(sequence + 3, new MarkupString(texte.Localized));
            }));
            builder.CloseComponent();
        }
    }
}
