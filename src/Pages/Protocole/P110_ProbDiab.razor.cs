/*
 * Renders a routed Blazor page for the P110 protocol from localized resource text. Each
 * LocalizedString built in the constructor defers its lookup to a lambda that reads the injected
 * _resourceManager only when Localized is read at render time. BuildRenderTree passes a header
 * fragment to TitrePage. It then nests ZoneContenu, ZoneFondBlanc and the main fragment, which
 * holds two icons, a heading, a paragraph, an ordered list with a Lettre item and a closing
 * Precision note. AjouterIcone writes each icon at a caller-chosen block of four sequence numbers.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using LocalizationResourceManager.Maui;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;

namespace Secourisme.Components.Pages.Protocole
{
    /// <summary>
    /// The route text is also passed to TitrePage as nomPage.
    /// </summary>
    [Route("/P110_ProbDiab")]
    public class P110_ProbDiab : ComponentBase
    {
        public P110_ProbDiab()
        {
            // A missing key becomes an empty string rather than null before it reaches
            // MarkupString.
            P110_titre = new LocalizedString(() => _resourceManager["P110_ProbDiab-titre"] ?? "");
            P110_protoc = new LocalizedString(() => _resourceManager["P110_ProbDiab-protoc"] ?? "");
            // Concatenation with a null lookup gives an empty <b></b> pair, so no ?? fallback is
            // needed. The bold tags take effect because the value is rendered as MarkupString.
            P110_sstitre_sign_sym = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            P110_contenu_sign_sym = new LocalizedString(() => _resourceManager["P110_ProbDiab-sign-symp"] ?? "");
            P110_interv1 = new LocalizedString(() => _resourceManager["P110_ProbDiab-interv1"] ?? "");
            P110_intervL = new LocalizedString(() => _resourceManager["P110_ProbDiab-intervL"] ?? "");
            P110_interv2 = new LocalizedString(() => _resourceManager["P110_ProbDiab-interv2"] ?? "");
            // This shared key supplies the label word that is passed to Precision as Mot.
            P110_precision_mot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            P110_precision_texte = new LocalizedString(() => _resourceManager["P110_ProbDiab-precision-texte"] ?? "");
            // This label is used as alt text for the warning icon; the gloves label below is used
            // for the second icon.
            accessibilite_texte_Securite = new LocalizedString(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
            accessibilite_texte_Gants = new LocalizedString(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
        }

        public LocalizedString P110_titre { get; }
        public LocalizedString P110_protoc { get; }
        public LocalizedString P110_sstitre_sign_sym { get; }
        public LocalizedString P110_contenu_sign_sym { get; }
        public LocalizedString P110_precision_mot { get; }
        public LocalizedString P110_precision_texte { get; }
        public LocalizedString P110_interv1 { get; }
        public LocalizedString P110_intervL { get; }
        public LocalizedString P110_interv2 { get; }

        // Etiquettes accessibilite
        private LocalizedString accessibilite_texte_Securite { get; }
        private LocalizedString accessibilite_texte_Gants { get; }

        [Inject]
        private Microsoft.Extensions.Localization.IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private DBContext _context { get; set; }

        /// <summary>
        /// Every lambda in the constructor dereferences this property, so it must be injected
        /// before Localized is first read.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }

        /// <summary>
        /// The literal sequence numbers let Blazor's diff match frames between renders, so they
        /// must stay fixed and ascending in emission order. The fragments defined first run inside
        /// the child components that receive them.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            RenderFragment entete = titre =>
            {
                // Resource text is inserted as raw HTML through MarkupString, not escaped.
                titre.AddContent(3, new MarkupString(P110_titre.Localized));
                titre.AddMarkupContent(4, "\r\n    ");
                titre.OpenElement(5, "span");
                titre.AddContent(6, new MarkupString(P110_protoc.Localized));
                titre.CloseElement();
            };

            // Sequence 36 sits between the Lettre frames (33 to 35) and the whitespace at 37.
            RenderFragment contenuLettre = lettre => lettre.AddContent(36, new MarkupString(P110_intervL.Localized));

            RenderFragment fondBlanc = zone =>
            {
                zone.OpenElement(12, "p");
                // Icons use 13 to 16 and then 18 to 21, leaving 17 and 22 for the whitespace and
                // the next block.
                AjouterIcone(zone, 13, "img/icone-attention-securite.svg", accessibilite_texte_Securite.Localized);
                zone.AddMarkupContent(17, "\r\n            ");
                AjouterIcone(zone, 18, "img/icone-gant.svg", accessibilite_texte_Gants.Localized);
                zone.CloseElement();
                zone.AddMarkupContent(22, "\r\n\r\n        ");

                zone.OpenElement(23, "h2");
                zone.AddAttribute(24, "class", "app-fs-2");
                zone.AddContent(25, new MarkupString(P110_sstitre_sign_sym.Localized));
                zone.CloseElement();
                zone.AddMarkupContent(26, "\r\n        ");

                // The signs and symptoms text gets its own p wrapper here.
                zone.OpenElement(27, "p");
                zone.AddContent(28, new MarkupString(P110_contenu_sign_sym.Localized));
                zone.CloseElement();
                zone.AddMarkupContent(29, "\r\n\r\n        ");

                // Only the ol is opened here, so any li markup must come from the interv1 and
                // interv2 resources around the Lettre item.
                zone.OpenElement(30, "ol");
                zone.AddContent(31, new MarkupString(P110_interv1.Localized));
                zone.AddMarkupContent(32, "\r\n            ");
                zone.OpenComponent<Lettre>(33);
                zone.AddComponentParameter(34, "Type", Lettre.LettreType.L);
                zone.AddAttribute(35, "ChildContent", contenuLettre);
                zone.CloseComponent();
                zone.AddMarkupContent(37, "\r\n            ");
                zone.AddContent(38, new MarkupString(P110_interv2.Localized));
                zone.CloseElement();
                zone.AddMarkupContent(39, "\r\n\r\n        ");

                // The Mot variant shows the localized note word followed by the protocol's note
                // text.
                zone.OpenComponent<Precision>(40);
                zone.AddComponentParameter(41, "Type", Precision.TypePrecision.Mot);
                zone.AddComponentParameter(42, "Mot", P110_precision_mot.Localized);
                zone.AddComponentParameter(43, "Texte", P110_precision_texte.Localized);
                zone.CloseComponent();
            };

            // Sequence 7 follows the numbers 3 to 6 used within entete.
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "P110_ProbDiab");
            builder.AddAttribute(2, "ChildContent", entete);
            builder.CloseComponent();
            builder.AddMarkupContent(7, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(8);
            // The cast makes the lambda ZoneContenu's child content, which hands fondBlanc to
            // ZoneFondBlanc.
            builder.AddAttribute(9, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<ZoneFondBlanc>(10);
                contenu.AddAttribute(11, "ChildContent", fondBlanc);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Writes one img and consumes sequence through sequence+3. For example, 13 gives img 13,
        /// src 14, alt 15 and class 16, so the caller's next number must be at least 17.
        /// </summary>
        private static void AjouterIcone(RenderTreeBuilder builder, int sequence, string source, string texteAlternatif)
        {
            builder.OpenElement(sequence, "img");
            builder.AddAttribute(sequence + 1, "src", source);
            builder.AddAttribute(sequence + 2, "alt", texteAlternatif);
            builder.AddAttribute(sequence + 3, "class", "app-symboles-image");
            builder.CloseElement();
        }
    }
}
