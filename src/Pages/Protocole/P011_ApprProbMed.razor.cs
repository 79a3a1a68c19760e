/*
 * Renders a fixed protocol page: a title block, then a white content area with three safety icons
 * and an ordered list of localized passages, four of them wrapped in lettered Lettre components.
 * The texts are LocalizedString values created in the constructor but read only while the render
 * tree is built, so the resource manager is consulted at render time. BuildRenderTree lays out the
 * outer TitrePage and ZoneContenu components and hands the inner area to ConstruireZoneBlanche.
 * That method relies on AjouterIcone and AjouterLettre, which each take a base sequence number and
 * use it and the three values after it.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using Microsoft.AspNetCore.Components.Forms;
using System;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Protocole {
    [Route("/P011_ApprProbMed")]
    public class P011_ApprProbMed : ComponentBase {
        [Inject]
        private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; } = default!;

	    [Inject]
	    private DBContext _context { get; set; } = default!;

	    [Inject]
	    private ILocalizationResourceManager _resourceManager { get; set; } = default!;
        [Inject]
        private NavigationManager _navigationManager { get; set; } = default!;

        public LocalizedString P011_titre { get; }
        public LocalizedString P011_protoc { get; }
        public LocalizedString P011_interv1 { get; }
        public LocalizedString P011_intervL { get; }
        public LocalizedString P011_interv2 { get; }
        public LocalizedString P011_intervA { get; }
        public LocalizedString P011_intervB { get; }
        public LocalizedString P011_intervC { get; }
        public LocalizedString P011_interv3 { get; }

        private LocalizedString accessibilite_texte_Securite { get; }
        private LocalizedString accessibilite_texte_Gants { get; }
        private LocalizedString accessibilite_texte_Masque { get; }

        #region constructeur

        public P011_ApprProbMed()
        {
            // Injected properties are assigned only after construction, so _resourceManager is
            // still unset here; each lambda postpones the lookup until Localized is read during
            // rendering. The ?? "" turns a missing entry into empty content instead of null.
            P011_titre = new LocalizedString(() => _resourceManager["P011_ApprProbMed-titre"] ?? "");
            P011_protoc = new LocalizedString(() => _resourceManager["Commun-protoc"] ?? "");
            P011_interv1 = new LocalizedString(() => _resourceManager["P011_ApprProbMed-zoneblanc-contenu1"] ?? "");
            P011_intervL = new LocalizedString(() => _resourceManager["P011_ApprProbMed-zoneblanc-contenu2"] ?? "");
            P011_interv2 = new LocalizedString(() => _resourceManager["P011_ApprProbMed-zoneblanc-contenu3"] ?? "");
            P011_intervA = new LocalizedString(() => _resourceManager["P011_ApprProbMed-zoneblanc-contenu4"] ?? "");
            P011_intervB = new LocalizedString(() => _resourceManager["P011_ApprProbMed-zoneblanc-contenu5"] ?? "");
            P011_intervC = new LocalizedString(() => _resourceManager["P011_ApprProbMed-zoneblanc-contenu6"] ?? "");
            P011_interv3 = new LocalizedString(() => _resourceManager["P011_ApprProbMed-zoneblanc-contenu7"] ?? "");
            accessibilite_texte_Securite = new LocalizedString(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
            accessibilite_texte_Gants = new LocalizedString(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
            accessibilite_texte_Masque = new LocalizedString(() => _resourceManager["accessibilite_texte_Masque"] ?? "");
        }
    
        #endregion

        #region methode

        /// <summary>
        /// The renderer matches frames between renders by these literal sequence numbers, so a
        /// position must keep its number; new content needs unused numbers.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "P011_ApprProbMed");
            // The title is the localized heading, a line break with indentation, then a span
            // holding the protocol label followed by the literal " 1.1".
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // MarkupString inserts the resource text as raw HTML without encoding, so an entry
                // can carry its own tags.
                titre.AddContent(3, new MarkupString(P011_titre.Localized));
                titre.AddMarkupContent(4, "\r\n    ");
                titre.OpenElement(5, "span");
                titre.AddContent(6, new MarkupString(P011_protoc.Localized));
                titre.AddContent(7, " 1.1");
                titre.CloseElement();
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(8, "\r\n\r\n");
            builder.OpenComponent<ZoneContenu>(9);
            builder.AddAttribute(10, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<ZoneFondBlanc>(11);
                // The method group becomes a RenderFragment, so ConstruireZoneBlanche runs when
                // ZoneFondBlanc renders its child content, not during this method.
                contenu.AddAttribute(12, "ChildContent", (RenderFragment)ConstruireZoneBlanche);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void ConstruireZoneBlanche(RenderTreeBuilder zone)
        {
            zone.OpenElement(13, "p");
            // The gaps in the numbering come from the helpers: this icon uses 14 to 17, so the
            // next free number is 18. Likewise the Lettre at 32 uses 32 to 35, and the next call
            // gets 36.
            AjouterIcone(zone, 14, "img/icone-attention-securite.svg", accessibilite_texte_Securite.Localized);
            zone.AddMarkupContent(18, "\r\n            ");
            AjouterIcone(zone, 19, "img/icone-gant.svg", accessibilite_texte_Gants.Localized);
            zone.AddMarkupContent(23, "\r\n            ");
            AjouterIcone(zone, 24, "img/icone-masque.svg", accessibilite_texte_Masque.Localized);
            zone.CloseElement();
            zone.AddMarkupContent(28, "\r\n\r\n        ");

            zone.OpenElement(29, "ol");
            // The plain passages go straight into the ol with no wrapping element, so the resource
            // text alone decides the markup placed directly in the list.
            zone.AddContent(30, new MarkupString(P011_interv1.Localized));
            zone.AddMarkupContent(31, "\r\n            ");
            AjouterLettre(zone, 32, Lettre.LettreType.L, P011_intervL);
            zone.AddMarkupContent(36, "\r\n            ");
            zone.AddContent(37, new MarkupString(P011_interv2.Localized));
            zone.AddMarkupContent(38, "\r\n            ");
            AjouterLettre(zone, 39, Lettre.LettreType.A, P011_intervA);
            zone.AddMarkupContent(43, "\r\n            ");
            AjouterLettre(zone, 44, Lettre.LettreType.B, P011_intervB);
            zone.AddMarkupContent(48, "\r\n            ");
            AjouterLettre(zone, 49, Lettre.LettreType.C, P011_intervC);
            zone.AddMarkupContent(53, "\r\n            ");
            zone.AddContent(54, new MarkupString(P011_interv3.Localized));
            zone.CloseElement();
        }

        /// <summary>
        /// Writes an img with the given source, alt text and the shared symbol class, using
        /// sequence through sequence + 3.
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
        /// Opens a Lettre with the given Type and a child fragment holding the text, reserving
        /// sequence through sequence + 3 like AjouterIcone.
        /// </summary>
        private static void AjouterLettre(RenderTreeBuilder builder, int sequence, Lettre.LettreType type, LocalizedString texte)
        {
            builder.OpenComponent<Lettre>(sequence);
            builder.AddComponentParameter(sequence + 1, "Type", type);
            // The lambda captures texte and sequence, so the string is read when Lettre renders
            // its child content; sequence + 3 numbers a frame in that fragment's own builder.
            builder.AddAttribute(sequence + 2, "ChildContent", (RenderFragment)(contenu => contenu.AddContent(sequence + 3, new MarkupString(texte.Localized))));
            builder.CloseComponent();
        }

        #endregion
    }

}
