/*
 * Renders a routed Blazor page for the P100 protocol entirely from localized resource text. The
 * constructor wraps each resource key in a LocalizedString whose lambda reads the injected
 * _resourceManager only when Localized is read during rendering, because injected properties are
 * not yet set while the constructor runs. BuildRenderTree builds a header for TitrePage, then a
 * ZoneContenu holding a ZoneFondBlanc that shows an icon row, a heading, two paragraphs and an
 * ordered list containing a Lettre item. The two static helpers emit the repeated img and p
 * elements at sequence numbers chosen by the caller.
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
    /// The same page name is passed to TitrePage as nomPage in BuildRenderTree.
    /// </summary>
    [Route("/P100_ProbComp")]
    public class P100_ProbComp : ComponentBase
    {
        public P100_ProbComp()
        {
            // A null lookup falls back to an empty string, so a missing key renders nothing
            // instead of passing null to MarkupString.
            P100_titre = new LocalizedString(() => _resourceManager["P100_ProbComp-titre"] ?? "");
            P100_protoc = new LocalizedString(() => _resourceManager["P100_ProbComp-protoc"] ?? "");
            // There is no null fallback here because concatenation turns null into an empty
            // string; a missing key yields an empty <b></b> pair, and the tags render as bold
            // because the value is later wrapped in MarkupString.
            P100_sstitre_sign_sym = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            P100_sign_sym = new LocalizedString(() => _resourceManager["P100_ProbComp-sign-symp"] ?? "");
            P100_interv1 = new LocalizedString(() => _resourceManager["P100_ProbComp-fondblanc-contenu1"] ?? "");
            P100_interv2 = new LocalizedString(() => _resourceManager["P100_ProbComp-fondblanc-contenu2"] ?? "");
            P100_intervL = new LocalizedString(() => _resourceManager["P100_ProbComp-fondblanc-contenuL"] ?? "");
            P100_interv3 = new LocalizedString(() => _resourceManager["P100_ProbComp-fondblanc-contenu3"] ?? "");
            accessibilite_texte_Securite = new LocalizedString(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
            accessibilite_texte_Gants = new LocalizedString(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
            accessibilite_texte_Masque = new LocalizedString(() => _resourceManager["accessibilite_texte_Masque"] ?? "");
        }

        public LocalizedString P100_titre { get; }
        public LocalizedString P100_protoc { get; }
        public LocalizedString P100_sstitre_sign_sym { get; }
        public LocalizedString P100_sign_sym { get; }
        public LocalizedString P100_interv1 { get; }
        public LocalizedString P100_interv2 { get; }
        public LocalizedString P100_intervL { get; }
        public LocalizedString P100_interv3 { get; }

        /// <summary>
        /// These labels are used only as the alt text of the icons in BuildRenderTree.
        /// </summary>
        private LocalizedString accessibilite_texte_Securite { get; }
        private LocalizedString accessibilite_texte_Gants { get; }
        private LocalizedString accessibilite_texte_Masque { get; }

        [Inject]
        private Microsoft.Extensions.Localization.IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private DBContext _context { get; set; }

        /// <summary>
        /// Every LocalizedString lambda dereferences this property, so it must be injected before
        /// the first render reads any Localized value.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }

        /// <summary>
        /// Sequence numbers are fixed literals that Blazor's diff uses to match frames between
        /// renders. They must stay constant and must rise in the order frames are emitted. The
        /// fragments declared first run later, inside the child components that receive them.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            RenderFragment entete = titre =>
            {
                // MarkupString inserts the resource text as raw HTML, so any markup in the
                // resource is rendered rather than escaped.
                titre.AddContent(3, new MarkupString(P100_titre.Localized));
                titre.AddMarkupContent(4, "\r\n    ");
                titre.OpenElement(5, "span");
                titre.AddContent(6, new MarkupString(P100_protoc.Localized));
                titre.CloseElement();
            };

            // This is the Lettre child content. Sequence 44 falls between the Lettre frames (41 to
            // 43) and the whitespace that follows them (45).
            RenderFragment contenuLettre = lettre => lettre.AddContent(44, new MarkupString(P100_intervL.Localized));

            RenderFragment fondBlanc = zone =>
            {
                zone.OpenElement(12, "p");
                // Each AjouterIcone call uses four numbers: 13 to 16 here leaves 17 free, 18 to 21
                // leaves 22, and 23 to 26 leaves 27.
                AjouterIcone(zone, 13, "img/icone-attention-securite.svg", accessibilite_texte_Securite.Localized);
                zone.AddMarkupContent(17, "\r\n            ");
                AjouterIcone(zone, 18, "img/icone-gant.svg", accessibilite_texte_Gants.Localized);
                zone.AddMarkupContent(22, "\r\n            ");
                AjouterIcone(zone, 23, "img/icone-masque.svg", accessibilite_texte_Masque.Localized);
                zone.CloseElement();
                zone.AddMarkupContent(27, "\r\n\r\n        ");

                zone.OpenElement(28, "h2");
                zone.AddAttribute(29, "class", "app-fs-2");
                zone.AddContent(30, new MarkupString(P100_sstitre_sign_sym.Localized));
                zone.CloseElement();
                zone.AddMarkupContent(31, "\r\n\r\n        ");

                // AjouterParagraphe uses two numbers: 32 and 33 leave 34 for the whitespace, and
                // 35 and 36 leave 37.
                AjouterParagraphe(zone, 32, P100_sign_sym.Localized);
                zone.AddMarkupContent(34, "\r\n\r\n        ");
                AjouterParagraphe(zone, 35, P100_interv1.Localized);
                zone.AddMarkupContent(37, "\r\n\r\n        ");

                // No li is opened here, so any list items must come from the interv2 and interv3
                // resource markup around the Lettre component.
                zone.OpenElement(38, "ol");
                zone.AddContent(39, new MarkupString(P100_interv2.Localized));
                zone.AddMarkupContent(40, "\r\n            ");
                zone.OpenComponent<Lettre>(41);
                zone.AddComponentParameter(42, "Type", Lettre.LettreType.L);
                zone.AddAttribute(43, "ChildContent", contenuLettre);
                zone.CloseComponent();
                zone.AddMarkupContent(45, "\r\n            ");
                zone.AddContent(46, new MarkupString(P100_interv3.Localized));
                zone.CloseElement();
            };

            // Sequence 7 follows the numbers 3 to 6 used inside entete.
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "P100_ProbComp");
            builder.AddAttribute(2, "ChildContent", entete);
            builder.CloseComponent();
            builder.AddMarkupContent(7, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(8);
            // The cast lets the lambda be passed as ZoneContenu's child content. That content in
            // turn hands fondBlanc to ZoneFondBlanc.
            builder.AddAttribute(9, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<ZoneFondBlanc>(10);
                contenu.AddAttribute(11, "ChildContent", fondBlanc);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Writes one img element and consumes sequence through sequence+3. For example, 18 gives
        /// img 18, src 19, alt 20 and class 21, so callers must leave those four numbers free.
        /// </summary>
        private static void AjouterIcone(RenderTreeBuilder builder, int sequence, string source, string texteAlternatif)
        {
            builder.OpenElement(sequence, "img");
            builder.AddAttribute(sequence + 1, "src", source);
            builder.AddAttribute(sequence + 2, "alt", texteAlternatif);
            builder.AddAttribute(sequence + 3, "class", "app-symboles-image");
            builder.CloseElement();
        }

        /// <summary>
        /// Wraps the text as raw HTML in a p element, consuming sequence and sequence+1.
        /// </summary>
        private static void AjouterParagraphe(RenderTreeBuilder builder, int sequence, string texte)
        {
            builder.OpenElement(sequence, "p");
            builder.AddContent(sequence + 1, new MarkupString(texte));
            builder.CloseElement();
        }
    }
}
