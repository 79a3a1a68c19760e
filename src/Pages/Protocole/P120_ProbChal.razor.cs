/*
 * Renders a routed Blazor page for the P120 protocol from localized resource text. The constructor
 * only stores lambdas in LocalizedString objects, and each lambda reads the injected
 * _resourceManager when Localized is read during rendering. BuildRenderTree sends a header
 * fragment to TitrePage. It then nests ZoneContenu, ZoneFondBlanc and the main fragment, which
 * holds two icons, a heading, the signs and symptoms text, an ordered list with a Lettre item and
 * a Precision note. AjouterIcone writes each icon using four consecutive sequence numbers supplied
 * by the caller.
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
    /// TitrePage receives the same text as nomPage.
    /// </summary>
    [Route("/P120_ProbChal")]
    public class P120_ProbChal : ComponentBase
    {
        public P120_ProbChal()
        {
            // A null lookup is replaced by an empty string so MarkupString never receives null
            // from these keys.
            P120_titre = new LocalizedString(() => _resourceManager["P120_ProbChal-titre"] ?? "");
            P120_protoc = new LocalizedString(() => _resourceManager["P120_ProbChal-protoc"] ?? "");
            // A null lookup concatenates as empty, giving a bare <b></b> pair. The tags render as
            // bold because the value is wrapped in MarkupString later.
            P120_sstitre_sign_sym = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            P120_contenu_sign_sym = new LocalizedString(() => _resourceManager["P120_ProbChal-sign-symp"] ?? "");
            P120_interv1 = new LocalizedString(() => _resourceManager["P120_ProbChal-interv1"] ?? "");
            P120_intervL = new LocalizedString(() => _resourceManager["P120_ProbChal-intervL"] ?? "");
            P120_interv2 = new LocalizedString(() => _resourceManager["P120_ProbChal-interv2"] ?? "");
            // This shared note key becomes the Mot parameter of the Precision component.
            P120_precision_mot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            P120_precision_texte = new LocalizedString(() => _resourceManager["P120_ProbChal-precision-texte"] ?? "");
            // This label and the gloves label below are the alt texts of the two icons.
            accessibilite_texte_Securite = new LocalizedString(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
            accessibilite_texte_Gants = new LocalizedString(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
        }

        public LocalizedString P120_titre { get; }
        public LocalizedString P120_protoc { get; }
        public LocalizedString P120_sstitre_sign_sym { get; }
        public LocalizedString P120_contenu_sign_sym { get; }
        public LocalizedString P120_precision_mot { get; }
        public LocalizedString P120_precision_texte { get; }
        public LocalizedString P120_interv1 { get; }
        public LocalizedString P120_intervL { get; }
        public LocalizedString P120_interv2 { get; }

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
        /// The constructor lambdas dereference this property, so injection must happen before any
        /// Localized value is read.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }

        /// <summary>
        /// Sequence numbers are fixed literals that Blazor's diff uses to pair frames across
        /// renders. They must not change and must ascend in emission order. The fragments declared
        /// first run later, inside the components that receive them.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            RenderFragment entete = titre =>
            {
                // MarkupString renders the resource text as raw HTML rather than escaped text.
                titre.AddContent(3, new MarkupString(P120_titre.Localized));
                titre.AddMarkupContent(4, "\r\n    ");
                titre.OpenElement(5, "span");
                titre.AddContent(6, new MarkupString(P120_protoc.Localized));
                titre.CloseElement();
            };

            // Sequence 35 falls between the Lettre frames (32 to 34) and the whitespace at 36.
            RenderFragment contenuLettre = lettre => lettre.AddContent(35, new MarkupString(P120_intervL.Localized));

            RenderFragment fondBlanc = zone =>
            {
                zone.OpenElement(12, "p");
                // The first icon takes 13 to 16 and the second takes 18 to 21, leaving 17 and 22
                // for the whitespace markup.
                AjouterIcone(zone, 13, "img/icone-attention-securite.svg", accessibilite_texte_Securite.Localized);
                zone.AddMarkupContent(17, "\r\n            ");
                AjouterIcone(zone, 18, "img/icone-gant.svg", accessibilite_texte_Gants.Localized);
                zone.CloseElement();
                zone.AddMarkupContent(22, "\r\n\r\n        ");

                zone.OpenElement(23, "h2");
                zone.AddAttribute(24, "class", "app-fs-2");
                zone.AddContent(25, new MarkupString(P120_sstitre_sign_sym.Localized));
                zone.CloseElement();
                zone.AddMarkupContent(26, "\r\n        ");
                // The signs and symptoms text is added as raw HTML with no p wrapper, so any
                // paragraph markup must come from the resource itself.
                zone.AddContent(27, new MarkupString(P120_contenu_sign_sym.Localized));
                zone.AddMarkupContent(28, "\r\n\r\n        ");

                // Only the ol is opened here, so list items must come from the interv1 and interv2
                // markup around the Lettre item.
                zone.OpenElement(29, "ol");
                zone.AddContent(30, new MarkupString(P120_interv1.Localized));
                zone.AddMarkupContent(31, "\r\n            ");
                zone.OpenComponent<Lettre>(32);
                zone.AddComponentParameter(33, "Type", Lettre.LettreType.L);
                zone.AddAttribute(34, "ChildContent", contenuLettre);
                zone.CloseComponent();
                zone.AddMarkupContent(36, "\r\n            ");
                zone.AddContent(37, new MarkupString(P120_interv2.Localized));
                zone.CloseElement();
                zone.AddMarkupContent(38, "\r\n\r\n        ");

                // The Mot variant pairs the localized note word with this protocol's note text.
                zone.OpenComponent<Precision>(39);
                zone.AddComponentParameter(40, "Type", Precision.TypePrecision.Mot);
                zone.AddComponentParameter(41, "Mot", P120_precision_mot.Localized);
                zone.AddComponentParameter(42, "Texte", P120_precision_texte.Localized);
                zone.CloseComponent();
            };

            // Sequence 7 follows the numbers 3 to 6 used inside entete.
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "P120_ProbChal");
            builder.AddAttribute(2, "ChildContent", entete);
            builder.CloseComponent();
            builder.AddMarkupContent(7, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(8);
            // The cast makes this lambda ZoneContenu's child content, which passes fondBlanc to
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
        /// Writes one img and consumes sequence through sequence+3. For example, 18 gives img 18,
        /// src 19, alt 20 and class 21, so the caller continues at 22.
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
