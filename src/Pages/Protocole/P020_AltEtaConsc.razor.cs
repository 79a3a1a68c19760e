/*
 * Renders a localized medical-protocol page as a Blazor component built in code. The page has a
 * title, then a white content box with safety icons, a symptoms heading and paragraph, an ordered
 * list of intervention steps with one lettered item, and a note block. Every text comes from the
 * resource manager through LocalizedString lambdas that run only when BuildRenderTree reads
 * .Localized, so the injected manager is set by then and the current culture is used on each
 * render. The two static helpers emit repeated fragments from a starting sequence number and
 * reserve four consecutive numbers each.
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
    [Route("/P020_AltEtaConsc")]

    public class P020_AltEtaConsc : ComponentBase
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
        public LocalizedString P020_titre { get; }
        public LocalizedString P020_protoc { get; }
        public LocalizedString P020_sstitre_sign_sym { get; }
        public LocalizedString P020_sign_sym { get; }
        public LocalizedString P020_interv1 { get; }
        public LocalizedString P020_intervL { get; }
        public LocalizedString P020_interv2 { get; }
        public LocalizedString P020_precision_mot { get; }
        public LocalizedString P020_precision_texte { get; }
        private LocalizedString accessibilite_texte_Securite { get; }
        private LocalizedString accessibilite_texte_Gants { get; }
        private LocalizedString accessibilite_texte_Masque { get; }



        /// <summary>
        /// No resource is read here; lookups are only wrapped in lambdas. [Inject] properties are
        /// assigned after construction, so _resourceManager is still null while this constructor
        /// runs. Each lambda runs again whenever .Localized is read, so a culture change shows on
        /// the next render.
        /// </summary>
        public P020_AltEtaConsc()
        {


            // If the key is missing, the ?? fallback turns a null lookup into an empty string
            // instead of passing null on.
            P020_titre = new(() => _resourceManager["P020_AltEtaConsc-titre"] ?? "");
            P020_protoc = new(() => _resourceManager["Commun-protoc-med"] ?? "");
            // This line has no ?? fallback, so a null lookup concatenates as empty and gives
            // "<b></b>". The tags render as bold markup because the value is wrapped in
            // MarkupString.
            P020_sstitre_sign_sym = new(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            P020_sign_sym = new(() => _resourceManager["P020_AltEtaConsc-sign-symp"] ?? "");
            P020_interv1 = new(() => _resourceManager["P020_AltEtaConsc-fondblanc-contenu1"] ?? "");
            P020_intervL = new(() => _resourceManager["P020_AltEtaConsc-fondblanc-contenu2"] ?? "");
            P020_interv2 = new(() => _resourceManager["P020_AltEtaConsc-fondblanc-contenu3"] ?? "");

            P020_precision_mot = new(() => _resourceManager["Commun-note"] ?? "");
            P020_precision_texte = new(() => _resourceManager["P020_AltEtaConsc-precision"] ?? "");

            accessibilite_texte_Securite = new(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
            accessibilite_texte_Gants = new(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
            accessibilite_texte_Masque = new(() => _resourceManager["accessibilite_texte_Masque"] ?? "");



        }

        /// <summary>
        /// Sequence numbers are fixed literals that rise through the method. Blazor's diff matches
        /// frames by these numbers, so each source position must keep its number, and callers must
        /// skip the numbers a helper reserves.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "P020_AltEtaConsc");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // MarkupString renders the resource text as raw HTML, so tags inside the
                // translation are kept rather than escaped.
                titre.AddContent(3, new MarkupString(P020_titre.Localized));
                titre.AddMarkupContent(4, "\r\n    ");
                titre.OpenElement(5, "span");
                titre.AddContent(6, new MarkupString(P020_protoc.Localized));
                // The literal protocol number is appended after the localized protocol label.
                titre.AddContent(7, " 2");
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
                    // AjouterIcone uses 14 through 17 (img plus three attributes), so the next
                    // frame starts at 18; the icon after it uses 19 through 22, so the next starts
                    // at 23.
                    AjouterIcone(fond, 14, "img/icone-attention-securite.svg", accessibilite_texte_Securite);
                    fond.AddMarkupContent(18, "\r\n            ");
                    AjouterIcone(fond, 19, "img/icone-gant.svg", accessibilite_texte_Gants);
                    fond.CloseElement();
                    fond.AddMarkupContent(23, "\r\n\r\n        ");

                    fond.OpenElement(24, "h2");
                    fond.AddAttribute(25, "class", "app-fs-2");
                    fond.AddContent(26, new MarkupString(P020_sstitre_sign_sym.Localized));
                    fond.CloseElement();
                    fond.AddMarkupContent(27, "\r\n        ");

                    fond.OpenElement(28, "p");
                    fond.AddContent(29, new MarkupString(P020_sign_sym.Localized));
                    fond.CloseElement();
                    fond.AddMarkupContent(30, "\r\n        ");

                    fond.OpenElement(31, "ol");
                    fond.AddContent(32, new MarkupString(P020_interv1.Localized));
                    fond.AddMarkupContent(33, "\r\n            ");
                    // AjouterLettre uses 34 through 37 (component, Type, ChildContent and the
                    // inner content), so the next frame starts at 38.
                    AjouterLettre(fond, 34, Lettre.LettreType.L, P020_intervL);
                    fond.AddMarkupContent(38, "\r\n            ");
                    fond.AddContent(39, new MarkupString(P020_interv2.Localized));
                    fond.CloseElement();
                    fond.AddMarkupContent(40, "\r\n\r\n        ");

                    // Mot and Texte are passed to Precision as plain strings, not MarkupString;
                    // that component decides how they are shown.
                    fond.OpenComponent<Precision>(41);
                    fond.AddComponentParameter(42, "Type", Precision.TypePrecision.Mot);
                    fond.AddComponentParameter(43, "Mot", P020_precision_mot.Localized);
                    fond.AddComponentParameter(44, "Texte", P020_precision_texte.Localized);
                    fond.CloseComponent();
                }));
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Emits one img with src, alt and class on sequence through sequence+3. The alt text is
        /// the localized accessibility string, read at render time.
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
        /// Emits a Lettre of the given type whose child content is the localized text as raw
        /// markup. The +3 is written into the child fragment's own builder, but it is still taken
        /// from this block so callers can reserve four numbers.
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
