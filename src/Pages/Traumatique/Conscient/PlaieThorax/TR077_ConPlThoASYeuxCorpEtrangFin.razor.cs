/*
 * Renders a fixed page at /TR077_ConPlThoASYeuxCorpEtrangFin from localized resources. The
 * constructor stores one deferred LocalizedString per resource key. BuildRenderTree reads them
 * while it emits a TitrePage title. Inside ZoneContenu it then emits a Crochet-type Precision, an
 * h2 heading, an ordered list in ZoneFondBlanc, a Mot-type Precision and EnAttendantSecours. The
 * layout matches the TR059 page without its Accordeon, so sequence numbers here run from 0 to 26.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Secourisme.Data;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

using Microsoft.Extensions.Localization;
using Secourisme.Resources.Languages;
using Secourisme.Components.Layout;
using Secourisme.Components.Composants;

namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax
{
    [Route("/TR077_ConPlThoASYeuxCorpEtrangFin")]
    public class TR077_ConPlThoASYeuxCorpEtrangFin : ComponentBase
    {
        //Variables.
        public LocalizedString TR077_titre { get; }
        /// <summary>
        /// These hold lookups rather than text; each .Localized read goes through the injected
        /// resource manager.
        /// </summary>
        public LocalizedString TR077_soustitre { get; }
        public LocalizedString TR077_precision1 { get; }
        public LocalizedString TR077_fondBlancContenu { get; }
        public LocalizedString TR077_precisionMot { get; }
        public LocalizedString TR077_precision2 { get; }

        #region -- Récupération des ressources disponibles. --

        [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }

        #endregion

        /// <summary>
        /// The lookups stay inside lambdas because the injected _resourceManager is not yet
        /// assigned while this constructor runs.
        /// </summary>
        public TR077_ConPlThoASYeuxCorpEtrangFin()
        {
            // A null lookup becomes "" through the ?? operator, and the same applies to every key
            // below.
            TR077_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");

            TR077_precision1 = new LocalizedString(() => _resourceManager["TR077_ConPlThoASYeuxCorpEtrangFin-precision1"] ?? "");

            TR077_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");

            // The list and note keys use an underscore after "Commun" where other shared keys use
            // a hyphen, so a renamed resource must match each spelling exactly.
            TR077_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_ConYeuxCorpEtrangFin-fondblanc-contenu"] ?? "");

            TR077_precisionMot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            TR077_precision2 = new LocalizedString(() => _resourceManager["Commun_ASYeuxCorpEtrangFin-precision2"] ?? "");
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The frame sequence literals must remain unique and increasing in source order,
            // including inside the ChildContent lambdas, for the renderer to diff correctly.
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR077_ConPlThoASYeuxCorpEtrangFin // b85");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // The MarkupString cast renders the resource as HTML instead of as escaped text.
                titre.AddContent(3, (MarkupString)TR077_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR077_precision1.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                contenu.AddContent(13, (MarkupString)TR077_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(17, "ol");
                    // The list's first item is numbered 7 rather than 1.
                    fondBlanc.AddAttribute(18, "start", "7");
                    fondBlanc.AddContent(19, (MarkupString)TR077_fondBlancContenu.Localized);
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(20, "\r\n\r\n    ");

                // The Mot-type Precision receives both a Mot and a Texte, whereas the earlier
                // Crochet-type one receives only Texte.
                contenu.OpenComponent<Precision>(21);
                contenu.AddComponentParameter(22, "Type", Precision.TypePrecision.Mot);
                contenu.AddComponentParameter(23, "Mot", TR077_precisionMot.Localized);
                contenu.AddComponentParameter(24, "Texte", TR077_precision2.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(25, "\r\n\r\n    ");

                // EnAttendantSecours is the final frame and receives no parameters.
                contenu.OpenComponent<EnAttendantSecours>(26);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
