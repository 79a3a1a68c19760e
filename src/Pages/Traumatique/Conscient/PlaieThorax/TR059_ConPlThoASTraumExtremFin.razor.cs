/*
 * Renders a fixed page at the route /TR059_ConPlThoASTraumExtremFin, built entirely from localized
 * resource strings. The constructor wraps each resource key in a LocalizedString whose lambda
 * reads the injected resource manager. BuildRenderTree then reads .Localized on each of them while
 * it emits a TitrePage title. Inside ZoneContenu it emits, in this order, a Crochet-type
 * Precision, an Accordeon, an h2 heading, an ordered list in ZoneFondBlanc, a Mot-type Precision
 * and an EnAttendantSecours block. Several keys are shared with the other pages in this folder,
 * and the precision1 key is specific to this page.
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
    [Route("/TR059_ConPlThoASTraumExtremFin")]
    public class TR059_ConPlThoASTraumExtremFin : ComponentBase
    {
        //Variables.
        public LocalizedString TR059_titre { get; }
        public LocalizedString TR059_precision1 { get; }
        public LocalizedString TR059_accordeonTitre { get; }
        public LocalizedString TR059_accordeonContenu { get; }
        public LocalizedString TR059_soustitre { get; }
        public LocalizedString TR059_fondBlancContenu { get; }
        public LocalizedString TR059_precision2Mot { get; }
        public LocalizedString TR059_precision2Texte { get; }

        #region -- Récupération des ressources disponibles. --

        [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }

        #endregion

        /// <summary>
        /// Blazor sets [Inject] properties after the constructor runs, so _resourceManager is still
        /// null here. Each lookup must stay inside its lambda, because reading the manager directly
        /// in this body would dereference null.
        /// </summary>
        public TR059_ConPlThoASTraumExtremFin()
        {
            // The ?? "" turns a null lookup into an empty title instead of passing null on to the
            // MarkupString cast.
            TR059_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");

            TR059_precision1 = new LocalizedString(() => _resourceManager["TR059_ConPlThoASTraumExtremFin-precision1"] ?? "");

            // This lambda has no ?? fallback. C# string concatenation treats a null lookup as
            // empty, so a missing key yields "<b></b>" rather than null.
            TR059_accordeonTitre = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            TR059_accordeonContenu = new LocalizedString(() => _resourceManager["Commun-TraumExtremFin-accordeon-contenu"] ?? "");

            TR059_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");

            TR059_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun-TraumExtremFin-fondBlanc-contenu"] ?? "");

            TR059_precision2Mot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            TR059_precision2Texte = new LocalizedString(() => _resourceManager["Commun-TraumExtremFin-precision2-texte"] ?? "");
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The sequence numbers are fixed literals that the renderer uses to match frames
            // between renders. They keep rising through the nested ChildContent lambdas, here from
            // 0 to 33. Any inserted frame needs its own unique literal in source order, never a
            // computed value.
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR059_ConPlThoASTraumExtremFin // b105");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // Casting to MarkupString inserts the resource text as raw HTML without encoding
                // it, so tags inside the resource are rendered as elements.
                titre.AddContent(3, (MarkupString)TR059_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                // The Crochet type is given only Texte. The Mot type further down also receives a
                // Mot parameter.
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR059_precision1.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenComponent<Accordeon>(11);
                contenu.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
                contenu.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
                contenu.AddComponentParameter(14, "Titre", TR059_accordeonTitre.Localized);
                contenu.AddAttribute(15, "ChildContent", (RenderFragment)(accordeon =>
                {
                    accordeon.AddContent(16, (MarkupString)TR059_accordeonContenu.Localized);
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(17, "\r\n\r\n    ");

                contenu.OpenElement(18, "h2");
                contenu.AddAttribute(19, "class", "app-fs-4");
                contenu.AddContent(20, (MarkupString)TR059_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(21, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(22);
                contenu.AddAttribute(23, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(24, "ol");
                    // start="7" makes the browser number the first item of this ordered list 7
                    // instead of 1, so item numbers come out as 7, 8, 9 and so on.
                    fondBlanc.AddAttribute(25, "start", "7");
                    fondBlanc.AddContent(26, (MarkupString)TR059_fondBlancContenu.Localized);
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(27, "\r\n\r\n    ");

                contenu.OpenComponent<Precision>(28);
                contenu.AddComponentParameter(29, "Type", Precision.TypePrecision.Mot);
                contenu.AddComponentParameter(30, "Mot", TR059_precision2Mot.Localized);
                contenu.AddComponentParameter(31, "Texte", TR059_precision2Texte.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(32, "\r\n\r\n    ");

                // EnAttendantSecours closes the content zone and receives no parameters.
                contenu.OpenComponent<EnAttendantSecours>(33);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
