/*
 * Renders the page routed at /TR030_ConASYeuxCorpEtrangFin as a shorter variant of the other pages
 * here, with no accordion and no navigation buttons. Each text is a LocalizedString whose lambda
 * looks up a key in _resourceManager when read, after injection has set it. BuildRenderTree
 * outputs a TitrePage, then a ZoneContenu with a Crochet Precision, an h2 subtitle, a list
 * numbered from 6, a Mot Precision and EnAttendantSecours.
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

    [Route("/TR030_ConASYeuxCorpEtrangFin")]

    public class TR030_ConASYeuxCorpEtrangFin : ComponentBase
    {
        [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }

        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }

        public LocalizedString TR030_titre { get; }
        public LocalizedString TR030_soustitre { get; }
        public LocalizedString TR030_precision1 { get; }
        public LocalizedString TR030_fondBlancContenu { get; }
        public LocalizedString TR030_precisionMot { get; }
        public LocalizedString TR030_precision2 { get; }

        // Constructeur de la classe
        public TR030_ConASYeuxCorpEtrangFin()
        {
            // Each lookup falls back to an empty string when the manager returns null.
            TR030_titre = new(() => _resourceManager[$"Commun-trau-con"] ?? "");
            TR030_precision1 = new(() => _resourceManager[$"TR030_ConASYeuxCorpEtrangFin-precision1"] ?? "");

            TR030_soustitre = new(() => _resourceManager[$"Commun-intervention"] ?? "");

            // This key and the precision2 key use an underscore after Commun where most keys use a
            // hyphen; lookups match the exact key text.
            TR030_fondBlancContenu = new(() => _resourceManager[$"Commun_ConYeuxCorpEtrangFin-fondblanc-contenu"] ?? "");

            TR030_precisionMot = new(() => _resourceManager[$"Commun-note"] ?? "");
            TR030_precision2 = new(() => _resourceManager[$"Commun_ASYeuxCorpEtrangFin-precision2"] ?? "");
        }

        /// <summary>
        /// Without an accordion, the sequence numbers run on from 9 here; they must stay hard-coded
        /// and increasing in code order for Blazor's diff.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            // One literal string passed to TitrePage, suffix included.
            builder.AddComponentParameter(1, "nomPage", "TR030_ConASYeuxCorpEtrangFin // b85");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
                titre.AddContent(3, (MarkupString)TR030_titre.Localized)));
            builder.CloseComponent();

            builder.OpenComponent<ZoneContenu>(4);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(6);
                contenu.AddComponentParameter(7, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(8, "Texte", TR030_precision1.Localized);
                contenu.CloseComponent();

                contenu.OpenElement(9, "h2");
                contenu.AddAttribute(10, "class", "app-fs-4");
                contenu.AddContent(11, (MarkupString)TR030_soustitre.Localized);
                contenu.CloseElement();

                contenu.OpenComponent<ZoneFondBlanc>(12);
                contenu.AddAttribute(13, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(14, "ol");
                    // Items inside the inserted resource markup are numbered from 6 instead of 1.
                    fondBlanc.AddAttribute(15, "start", "6");
                    fondBlanc.AddContent(16, (MarkupString)TR030_fondBlancContenu.Localized);
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();

                contenu.OpenComponent<Precision>(17);
                // Mot takes both a Mot word and a Texte body, here the shared Commun-note word and
                // this page's own text.
                contenu.AddComponentParameter(18, "Type", Precision.TypePrecision.Mot);
                contenu.AddComponentParameter(19, "Mot", TR030_precisionMot.Localized);
                contenu.AddComponentParameter(20, "Texte", TR030_precision2.Localized);
                contenu.CloseComponent();

                // Added last with no parameters, after the Mot note.
                contenu.OpenComponent<EnAttendantSecours>(21);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
