/*
 * Renders the routed Blazor page for the SIMDUT hazard pictograms, building its whole render tree
 * in C#. The page shows a title, a description list, introductory text, a grid of nine clickable
 * pictograms and one modal dialog per pictogram. The constructor wraps each resource key in a
 * LocalizedString whose lookup is deferred, so every read of Localized returns the text for the
 * current culture. Pictogrammes ties each pictogram's key, image and four strings into one tuple.
 * AfficherContenu walks that array twice: once for the grid and once for the matching Modale
 * components. The two passes are linked only through the shared "modale-" + Cle identifier.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Hamburger
{

    [Route("/H004_Simdut")]
    public class H004_Simdut : ComponentBase
    {
        /// <summary>
        /// Each lambda captures this and reads _resourceManager only when Localized is evaluated.
        /// The deferral is required because Blazor assigns [Inject] properties after the
        /// constructor runs, so the manager is still null here. The ?? "" fallback turns a null
        /// lookup result into an empty string, so rendering never receives null text.
        /// </summary>
        public H004_Simdut()
        {
            H004_titre = new(() => _resourceManager["H004_Simdut-titre"] ?? "");
            H004_contenu1 = new(() => _resourceManager["H004_Simdut-contenu1"] ?? "");
            H004_contenu2 = new(() => _resourceManager["H004_Simdut-contenu2"] ?? "");
            H004_descriptionlig1 = new(() => _resourceManager["H004_Simdut-descriptionlig1"] ?? "");
            H004_descriptionlig2 = new(() => _resourceManager["H004_Simdut-descriptionlig2"] ?? "");

            // These come in pairs per pictogram. The plain entry becomes the image's aria-label
            // and the _alt entry becomes its alt attribute. Both are also passed as the arguments
            // of the modal content format string.
            accessibilite_texte_simdutflamme = new(() => _resourceManager["accessibilite_texte_simdutflamme"] ?? "");
            accessibilite_texte_simdutboutgaz = new(() => _resourceManager["accessibilite_texte_simdutboutgaz"] ?? "");
            accessibilite_texte_simduttetemort = new(() => _resourceManager["accessibilite_texte_simduttetemort"] ?? "");
            accessibilite_texte_simdutcorrosion = new(() => _resourceManager["accessibilite_texte_simdutcorrosion"] ?? "");
            accessibilite_texte_simdutdangerbio = new(() => _resourceManager["accessibilite_texte_simdutdangerbio"] ?? "");
            accessibilite_texte_simdutbombeexplo = new(() => _resourceManager["accessibilite_texte_simdutbombeexplo"] ?? "");
            accessibilite_texte_simdutpointexclamation = new(() => _resourceManager["accessibilite_texte_simdutpointexclamation"] ?? "");
            accessibilite_texte_simdutflammecercle = new(() => _resourceManager["accessibilite_texte_simdutflammecercle"] ?? "");
            accessibilite_texte_simdutdangersante = new(() => _resourceManager["accessibilite_texte_simdutdangersante"] ?? "");
            accessibilite_texte_simdutflamme_alt = new(() => _resourceManager["accessibilite_texte_simdutflamme_alt"] ?? "");
            accessibilite_texte_simdutboutgaz_alt = new(() => _resourceManager["accessibilite_texte_simdutboutgaz_alt"] ?? "");
            accessibilite_texte_simduttetemort_alt = new(() => _resourceManager["accessibilite_texte_simduttetemort_alt"] ?? "");
            accessibilite_texte_simdutcorrosion_alt = new(() => _resourceManager["accessibilite_texte_simdutcorrosion_alt"] ?? "");
            accessibilite_texte_simdutdangerbio_alt = new(() => _resourceManager["accessibilite_texte_simdutdangerbio_alt"] ?? "");
            accessibilite_texte_simdutbombeexplo_alt = new(() => _resourceManager["accessibilite_texte_simdutbombeexplo_alt"] ?? "");
            accessibilite_texte_simdutpointexclamation_alt = new(() => _resourceManager["accessibilite_texte_simdutpointexclamation_alt"] ?? "");
            accessibilite_texte_simdutflammecercle_alt = new(() => _resourceManager["accessibilite_texte_simdutflammecercle_alt"] ?? "");
            accessibilite_texte_simdutdangersante_alt = new(() => _resourceManager["accessibilite_texte_simdutdangersante_alt"] ?? "");

            // Each title/content pair feeds one modal. The content string is used as a composite
            // format string, where {0} receives the pictogram's alt text and {1} its accessibility
            // text.
            H004_modale_flamme_titre = new(() => _resourceManager["H004_Simdut-modale_flamme_titre"] ?? "");
            H004_modale_flamme_contenu = new(() => _resourceManager["H004_Simdut-modale_flamme_contenu"] ?? "");
            H004_modale_boutgaz_titre = new(() => _resourceManager["H004_Simdut-modale_boutgaz_titre"] ?? "");
            H004_modale_boutgaz_contenu = new(() => _resourceManager["H004_Simdut-modale_boutgaz_contenu"] ?? "");
            H004_modale_tetemort_titre = new(() => _resourceManager["H004_Simdut-modale_tetemort_titre"] ?? "");
            H004_modale_tetemort_contenu = new(() => _resourceManager["H004_Simdut-modale_tetemort_contenu"] ?? "");
            H004_modale_corrosion_titre = new(() => _resourceManager["H004_Simdut-modale_corrosion_titre"] ?? "");
            H004_modale_corrosion_contenu = new(() => _resourceManager["H004_Simdut-modale_corrosion_contenu"] ?? "");
            H004_modale_dangerbio_titre = new(() => _resourceManager["H004_Simdut-modale_dangerbio_titre"] ?? "");
            H004_modale_dangerbio_contenu = new(() => _resourceManager["H004_Simdut-modale_dangerbio_contenu"] ?? "");
            H004_modale_bombeexplo_titre = new(() => _resourceManager["H004_Simdut-modale_bombeexplo_titre"] ?? "");
            H004_modale_bombeexplo_contenu = new(() => _resourceManager["H004_Simdut-modale_bombeexplo_contenu"] ?? "");
            H004_modale_pointexclamation_titre = new(() => _resourceManager["H004_Simdut-modale_pointexclamation_titre"] ?? "");
            H004_modale_pointexclamation_contenu = new(() => _resourceManager["H004_Simdut-modale_pointexclamation_contenu"] ?? "");
            H004_modale_flammecercle_titre = new(() => _resourceManager["H004_Simdut-modale_flammecercle_titre"] ?? "");
            H004_modale_flammecercle_contenu = new(() => _resourceManager["H004_Simdut-modale_flammecercle_contenu"] ?? "");
            H004_modale_dangersante_titre = new(() => _resourceManager["H004_Simdut-modale_dangersante_titre"] ?? "");
            H004_modale_dangersante_contenu = new(() => _resourceManager["H004_Simdut-modale_dangersante_contenu"] ?? "");
        }

        #region Injection
        [Inject]
        IStringLocalizer<Resources.Languages.Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        Data.DBContext _context { get; set; }

        /// <summary>
        /// Assigned by the renderer after construction and before the first render. Every
        /// LocalizedString created in the constructor reads through this property.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }
        #endregion

        #region H004_Simdut
        /// <summary>
        /// Get-only properties set once in the constructor. They hold lookup delegates rather than
        /// fixed text, so a culture change shows up on the next render without recreating the
        /// component.
        /// </summary>
        public LocalizedString H004_titre { get; }
        public LocalizedString H004_contenu1 { get; }
        public LocalizedString H004_contenu2 { get; }
        public LocalizedString H004_descriptionlig1 { get; }
        public LocalizedString H004_descriptionlig2 { get; }

        public LocalizedString accessibilite_texte_simdutflamme { get; }
        public LocalizedString accessibilite_texte_simdutboutgaz { get; }
        public LocalizedString accessibilite_texte_simduttetemort { get; }
        public LocalizedString accessibilite_texte_simdutcorrosion { get; }
        public LocalizedString accessibilite_texte_simdutdangerbio { get; }
        public LocalizedString accessibilite_texte_simdutbombeexplo { get; }
        public LocalizedString accessibilite_texte_simdutpointexclamation { get; }
        public LocalizedString accessibilite_texte_simdutflammecercle { get; }
        public LocalizedString accessibilite_texte_simdutdangersante { get; }
        public LocalizedString accessibilite_texte_simdutflamme_alt { get; }
        public LocalizedString accessibilite_texte_simdutboutgaz_alt { get; }
        public LocalizedString accessibilite_texte_simduttetemort_alt { get; }
        public LocalizedString accessibilite_texte_simdutcorrosion_alt { get; }
        public LocalizedString accessibilite_texte_simdutdangerbio_alt { get; }
        public LocalizedString accessibilite_texte_simdutbombeexplo_alt { get; }
        public LocalizedString accessibilite_texte_simdutpointexclamation_alt { get; }
        public LocalizedString accessibilite_texte_simdutflammecercle_alt { get; }
        public LocalizedString accessibilite_texte_simdutdangersante_alt { get; }

        public LocalizedString H004_modale_flamme_titre { get; }
        public LocalizedString H004_modale_flamme_contenu { get; }
        public LocalizedString H004_modale_boutgaz_titre { get; }
        public LocalizedString H004_modale_boutgaz_contenu { get; }
        public LocalizedString H004_modale_tetemort_titre { get; }
        public LocalizedString H004_modale_tetemort_contenu { get; }
        public LocalizedString H004_modale_corrosion_titre { get; }
        public LocalizedString H004_modale_corrosion_contenu { get; }
        public LocalizedString H004_modale_dangerbio_titre { get; }
        public LocalizedString H004_modale_dangerbio_contenu { get; }
        public LocalizedString H004_modale_bombeexplo_titre { get; }
        public LocalizedString H004_modale_bombeexplo_contenu { get; }
        public LocalizedString H004_modale_pointexclamation_titre { get; }
        public LocalizedString H004_modale_pointexclamation_contenu { get; }
        public LocalizedString H004_modale_flammecercle_titre { get; }
        public LocalizedString H004_modale_flammecercle_contenu { get; }
        public LocalizedString H004_modale_dangersante_titre { get; }
        public LocalizedString H004_modale_dangersante_contenu { get; }
        #endregion

        #region Affichage
        /// <summary>
        /// Builds a fresh array on each call, and the entry order fixes both the grid order and the
        /// modal order. Cle must be unique because it becomes an HTML id and a CSS selector; two
        /// entries with the same key would give two modals the same id. Adding a pictogram takes a
        /// new tuple here plus its six resource entries.
        /// </summary>
        private (string Cle, string Image, LocalizedString Texte, LocalizedString TexteAlt, LocalizedString Titre, LocalizedString Contenu)[] Pictogrammes() => new[]
        {
            ("flamme", "img/simdut-flamme.svg", accessibilite_texte_simdutflamme, accessibilite_texte_simdutflamme_alt, H004_modale_flamme_titre, H004_modale_flamme_contenu),
            ("boutgaz", "img/simdut-bouteille-gaz.svg", accessibilite_texte_simdutboutgaz, accessibilite_texte_simdutboutgaz_alt, H004_modale_boutgaz_titre, H004_modale_boutgaz_contenu),
            ("tetemort", "img/simdut-tete-mort.svg", accessibilite_texte_simduttetemort, accessibilite_texte_simduttetemort_alt, H004_modale_tetemort_titre, H004_modale_tetemort_contenu),
            ("corrosion", "img/simdut-corrosion.svg", accessibilite_texte_simdutcorrosion, accessibilite_texte_simdutcorrosion_alt, H004_modale_corrosion_titre, H004_modale_corrosion_contenu),
            ("dangerbio", "img/simdut-danger-biologique.svg", accessibilite_texte_simdutdangerbio, accessibilite_texte_simdutdangerbio_alt, H004_modale_dangerbio_titre, H004_modale_dangerbio_contenu),
            ("bombeexplo", "img/simdut-bombe-explosant.svg", accessibilite_texte_simdutbombeexplo, accessibilite_texte_simdutbombeexplo_alt, H004_modale_bombeexplo_titre, H004_modale_bombeexplo_contenu),
            ("pointexclamation", "img/simdut-point-exclamation.svg", accessibilite_texte_simdutpointexclamation, accessibilite_texte_simdutpointexclamation_alt, H004_modale_pointexclamation_titre, H004_modale_pointexclamation_contenu),
            ("flammecercle", "img/simdut-flamme-cercle.svg", accessibilite_texte_simdutflammecercle, accessibilite_texte_simdutflammecercle_alt, H004_modale_flammecercle_titre, H004_modale_flammecercle_contenu),
            ("dangersante", "img/simdut-danger-sante.svg", accessibilite_texte_simdutdangersante, accessibilite_texte_simdutdangersante_alt, H004_modale_dangersante_titre, H004_modale_dangersante_contenu),
        };

        /// <summary>
        /// The sequence numbers are fixed literals, which lets Blazor's diffing match frames
        /// between renders. The title text is cast to MarkupString, so any HTML in the resource is
        /// inserted as raw markup rather than escaped.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "H004_Simdut");
            // The inner fragment runs on its own builder, so its sequence number 3 is scoped to
            // that fragment and does not collide with the outer sequence.
            builder.AddComponentParameter(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, (MarkupString)H004_titre.Localized)));
            builder.CloseComponent();

            builder.OpenComponent<ZoneContenu>(4);
            // The method group converts to a RenderFragment, so AfficherContenu runs each time
            // ZoneContenu renders its child content.
            builder.AddComponentParameter(5, "ChildContent", (RenderFragment)AfficherContenu);
            builder.CloseComponent();
        }

        /// <summary>
        /// Calls Pictogrammes once and reuses the same array in both loops, so grid buttons and
        /// modals always line up one to one.
        /// </summary>
        private void AfficherContenu(RenderTreeBuilder builder)
        {
            var pictogrammes = Pictogrammes();

            // The bordered description list holds two lines of HTML from resources, rendered as
            // raw markup.
            builder.OpenElement(0, "dl");
            builder.AddAttribute(1, "class", "app-fs-1 border-start border-4 border-gray-500 ps-2");
            builder.OpenElement(2, "dt");
            builder.AddAttribute(3, "class", "me-3");
            builder.AddContent(4, (MarkupString)H004_descriptionlig1.Localized);
            builder.CloseElement();
            builder.OpenElement(5, "dd");
            builder.AddContent(6, (MarkupString)H004_descriptionlig2.Localized);
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(7, "p");
            builder.AddContent(8, (MarkupString)H004_contenu1.Localized);
            builder.CloseElement();

            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "container text-center");
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "row gx-2 gy-2");
            // Sequence numbers 13 to 26 repeat on every iteration, which is the standard Blazor
            // pattern for loops. Frames are matched by position, which works here because the list
            // is fixed and unkeyed.
            foreach (var pictogramme in pictogrammes)
            {
                builder.OpenElement(13, "div");
                builder.AddAttribute(14, "class", "col");
                // The anchor acts as a button: role="button" and tabindex="0" make it focusable
                // for keyboard and screen readers. The data-bs-toggle and data-bs-target
                // attributes let Bootstrap open the modal. For example, Cle "flamme" produces the
                // target "#modale-flamme", which matches the Modale given Id "modale-flamme" in
                // the second loop.
                builder.OpenElement(15, "a");
                builder.AddAttribute(16, "role", "button");
                builder.AddAttribute(17, "tabindex", "0");
                builder.AddAttribute(18, "data-bs-toggle", "modal");
                builder.AddAttribute(19, "data-bs-target", "#modale-" + pictogramme.Cle);
                builder.AddAttribute(20, "class", "d-block bg-white p-2");
                builder.AddAttribute(21, "aria-haspopup", "dialog");
                builder.OpenElement(22, "img");
                builder.AddAttribute(23, "src", pictogramme.Image);
                // alt takes the _alt resource and aria-label takes the plain one; when both are
                // present, screen readers announce the aria-label.
                builder.AddAttribute(24, "alt", pictogramme.TexteAlt.Localized);
                builder.AddAttribute(25, "aria-label", pictogramme.Texte.Localized);
                // Every pictogram image is rendered at a fixed width of 75 pixels.
                builder.AddAttribute(26, "width", "75");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();

            // The second block of content sits below the pictogram grid, with top margin from the
            // mt-5 class.
            builder.OpenElement(27, "div");
            builder.AddAttribute(28, "class", "app-contenu mt-5");
            builder.AddContent(29, (MarkupString)H004_contenu2.Localized);
            builder.CloseElement();

            // Emits one Modale per pictogram after all the visible content. The Id must stay
            // identical to the data-bs-target built in the grid loop, minus the leading "#".
            foreach (var pictogramme in pictogrammes)
            {
                builder.OpenComponent<Modale>(30);
                builder.AddComponentParameter(31, "Type", Modale.TypeModale.Base);
                builder.AddComponentParameter(32, "Id", "modale-" + pictogramme.Cle);
                builder.AddComponentParameter(33, "Titre", pictogramme.Titre.Localized);
                // string.Format inserts the alt text as {0} and the accessibility text as {1} into
                // the modal content. For example, a content resource "<p>{0}</p>" with alt text
                // "X" yields "<p>X</p>". A literal brace in the resource must be doubled, or
                // string.Format throws a FormatException. The formatted result is inserted as raw
                // HTML.
                builder.AddComponentParameter(34, "ChildContent", (RenderFragment)(contenu => contenu.AddContent(35,
                    (MarkupString)string.Format(pictogramme.Contenu.Localized, pictogramme.TexteAlt.Localized, pictogramme.Texte.Localized))));
                builder.CloseComponent();
            }
        }
        #endregion
    }

}
