/*
 * Renders the page routed at /TR016_ConAsTraumExtremFin with the same pattern as TR015 but without
 * the yellow navigation block. The constructor binds each displayed text to a resource key through
 * a LocalizedString lambda that reads _resourceManager only when invoked, after Blazor has
 * injected it. BuildRenderTree emits a TitrePage, then a ZoneContenu holding a Crochet Precision,
 * an accordion, an h2 subtitle, a list numbered from 6, a Mot Precision and EnAttendantSecours.
 * The page has no navigation buttons, so the Mot note and EnAttendantSecours end it.
 */
namespace Secourisme.Components.Pages.Traumatique.Conscient.AppSec
{
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.Extensions.Localization;
    using Microsoft.JSInterop;
    using Secourisme.Components.Composants;
    using Secourisme.Components.Layout;
    using Secourisme.Data;
    using Secourisme.Resources.Languages;
    using LocalizationResourceManager.Maui;
    using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

    [Route("/TR016_ConAsTraumExtremFin")]

    public class TR016_ConAsTraumExtremFin : ComponentBase
    {
        [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }

        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }

        public LocalizedString TR016_titre { get; }
        public LocalizedString TR016_precision1 { get; }
        public LocalizedString TR016_accordeonTitre { get; }
        public LocalizedString TR016_accordeonContenu { get; }
        public LocalizedString TR016_soustitre { get; }
        public LocalizedString TR016_fondBlancContenu { get; }
        public LocalizedString TR016_precision2Mot { get; }
        public LocalizedString TR016_precision2Texte { get; }

        // Constructeur de la classe
        public TR016_ConAsTraumExtremFin()
        {
            // ?? "" replaces a null lookup with an empty string; Commun-trau-con is the same title
            // key used by TR015 and TR030.
            TR016_titre = new(() => _resourceManager[$"Commun-trau-con"] ?? "");
            TR016_precision1 = new(() => _resourceManager[$"TR016_ConAsTraumExtremFin-precision1"] ?? "");

            // Without a ?? fallback, a null lookup is concatenated as empty and yields "<b></b>".
            TR016_accordeonTitre = new(() => "<b>" + _resourceManager[$"Commun-signes-symptomes"] + "</b>");
            TR016_accordeonContenu = new(() => _resourceManager[$"Commun-TraumExtremFin-accordeon-contenu"] ?? "");

            TR016_soustitre = new(() => _resourceManager[$"Commun-intervention"] ?? "");

            TR016_fondBlancContenu = new(() => _resourceManager[$"Commun-TraumExtremFin-fondBlanc-contenu"] ?? "");

            // The same Commun-note key supplies the Mot word on TR030.
            TR016_precision2Mot = new(() => _resourceManager[$"Commun-note"] ?? "");
            TR016_precision2Texte = new(() => _resourceManager[$"Commun-TraumExtremFin-precision2-texte"] ?? "");
        }

        /// <summary>
        /// Sequence numbers must stay hard-coded, unique and increasing in code order so Blazor can
        /// match elements between renders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            // A single literal passed to TitrePage; the // part belongs to the string.
            builder.AddComponentParameter(1, "nomPage", "TR016_ConAsTraumExtremFin // b104");
            // MarkupString makes the title resource render as HTML rather than escaped text.
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
                titre.AddContent(3, (MarkupString)TR016_titre.Localized)));
            builder.CloseComponent();

            builder.OpenComponent<ZoneContenu>(4);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(6);
                contenu.AddComponentParameter(7, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(8, "Texte", TR016_precision1.Localized);
                contenu.CloseComponent();

                contenu.OpenComponent<Accordeon>(9);
                contenu.AddComponentParameter(10, "Type", Accordeon.TypeAccordeon.Base);
                contenu.AddComponentParameter(11, "Id", "accordeonSignesEtSymptomes");
                contenu.AddComponentParameter(12, "Titre", TR016_accordeonTitre.Localized);
                contenu.AddAttribute(13, "ChildContent", (RenderFragment)(accordeon =>
                    accordeon.AddContent(14, (MarkupString)TR016_accordeonContenu.Localized)));
                contenu.CloseComponent();

                contenu.OpenElement(15, "h2");
                contenu.AddAttribute(16, "class", "app-fs-4");
                contenu.AddContent(17, (MarkupString)TR016_soustitre.Localized);
                contenu.CloseElement();

                contenu.OpenComponent<ZoneFondBlanc>(18);
                contenu.AddAttribute(19, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(20, "ol");
                    // Numbering starts at 6, so list items inside the inserted resource markup
                    // display from 6 upward.
                    fondBlanc.AddAttribute(21, "start", "6");
                    fondBlanc.AddContent(22, (MarkupString)TR016_fondBlancContenu.Localized);
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();

                contenu.OpenComponent<Precision>(23);
                // The Mot type takes a Mot parameter alongside Texte, while the Crochet Precision
                // earlier passes only Texte.
                contenu.AddComponentParameter(24, "Type", Precision.TypePrecision.Mot);
                contenu.AddComponentParameter(25, "Mot", TR016_precision2Mot.Localized);
                contenu.AddComponentParameter(26, "Texte", TR016_precision2Texte.Localized);
                contenu.CloseComponent();

                // Closes the content zone with no parameters.
                contenu.OpenComponent<EnAttendantSecours>(27);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
