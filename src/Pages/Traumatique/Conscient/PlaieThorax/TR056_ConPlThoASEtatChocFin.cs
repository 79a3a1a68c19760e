/*
 * Renders a closing step that offers no answer to choose. It shows a title, a bracketed note, a
 * collapsible signs-and-symptoms panel, two white-background blocks with a subheading and a yellow
 * box between them, a bold-word note, and finally the EnAttendantSecours component. As in
 * TR055_ConPlThoASEngelur, the constructor wraps each resource lookup in a lambda that runs only
 * when BuildRenderTree reads Localized, after Blazor has injected _resourceManager. Most text
 * comes from shared Commun keys, and TR055_ConPlThoASEngelur reads the same title, panel-title and
 * note keys, so editing one of those resources changes both pages.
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


namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax
{
    [Route("/TR056_ConPlThoASEtatChocFin")]
    public class TR056_ConPlThoASEtatChocFin : ComponentBase
    {

        // Déclaration d'accès
        [Inject]
        private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private DBContext _context { get; set; }

        /// <summary>
        /// This service is read only inside the text lambdas. It is null until Blazor injects it
        /// after construction, so no lookup may run in the constructor.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }


        //Initialisation de l'accessibilité des ressources
        public LocalizationResourceManager.Maui.LocalizedString TR056_titre { get; }
        /// <summary>
        /// Each of the ten text properties wraps a lambda that runs whenever Localized is read, so
        /// a culture change in the resource manager shows up on the next render.
        /// </summary>
        public LocalizationResourceManager.Maui.LocalizedString TR056_precision1 { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR056_accordeonTitre { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR056_accordeonContenu { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR056_fondBlanc1Contenu { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR056_soustitre { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR056_boiteJaune1Contenu { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR056_fondBlanc2Contenu { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR056_precision2Mot { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR056_precision2Texte { get; }

        //Chargement des ressources
        public TR056_ConPlThoASEtatChocFin()
        {
            // The constructor builds lambdas only and looks nothing up. The ?? "" replaces a null
            // result with an empty string, and the two concatenated texts cannot be null either,
            // so none of the ten texts is ever null.
            TR056_titre = new LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
            TR056_precision1 = new LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["TR056_ConPlThoASEtatChocFin-precision1"] ?? "");
            // The bold wrapper relies on C# concatenation treating null as empty, which gives
            // "<b></b>" for a null lookup instead of throwing.
            TR056_accordeonTitre = new LocalizationResourceManager.Maui.LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            TR056_accordeonContenu = new LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["Commun_AppSec-EtatChocFin-contenu"] ?? "");
            TR056_fondBlanc1Contenu = new LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["Commun_AppSec-EtatChocFin-fondBlanc1-contenu"] ?? "");
            TR056_soustitre = new LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            TR056_boiteJaune1Contenu = new LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["Commun_AppSec-EtatChocFin-boiteJaune1-contenu"] ?? "");
            TR056_fondBlanc2Contenu = new LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["Commun_AppSec-EtatChocFin-fondBlanc2-contenu"] ?? "");
            TR056_precision2Mot = new LocalizationResourceManager.Maui.LocalizedString(() => "<b>" + _resourceManager["Commun-note"] + "</b>");
            TR056_precision2Texte = new LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["Commun_AppSec-RienBoireManger"] ?? "");
        }

        //Construction de la page
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Hard-coded sequence numbers run from 0 to 42 in source order through all nested
            // fragments. Blazor's diffing pairs nodes across renders by these numbers, so any new
            // node needs a fresh literal.
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR056_ConPlThoASEtatChocFin // b94");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // Resource text is inserted as unencoded HTML, so any tags in it render as markup.
                titre.AddContent(3, new MarkupString(TR056_titre.Localized));
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");
            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenComponent<Precision>(7);
                zone.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                zone.AddComponentParameter(9, "Texte", TR056_precision1.Localized);
                zone.CloseComponent();
                zone.AddMarkupContent(10, "\r\n\r\n    ");

                zone.OpenComponent<Accordeon>(11);
                zone.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
                zone.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
                zone.AddComponentParameter(14, "Titre", TR056_accordeonTitre.Localized);
                zone.AddAttribute(15, "ChildContent", (RenderFragment)(accordeon =>
                {
                    // Unlike TR055_ConPlThoASEngelur, this panel holds only the symptom text, with
                    // no note inside it. The note is rendered later, outside the panel.
                    accordeon.AddContent(16, new MarkupString(TR056_accordeonContenu.Localized));
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(17, "\r\n\r\n    ");

                zone.OpenComponent<ZoneFondBlanc>(18);
                zone.AddAttribute(19, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.AddContent(20, new MarkupString(TR056_fondBlanc1Contenu.Localized));
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(21, "\r\n\r\n    ");

                // The subheading is written directly as a plain h2 element rather than as a
                // component, and class app-fs-4 is its only attribute.
                zone.OpenElement(22, "h2");
                zone.AddAttribute(23, "class", "app-fs-4");
                zone.AddContent(24, new MarkupString(TR056_soustitre.Localized));
                zone.CloseElement();
                zone.AddMarkupContent(25, "\r\n\r\n    ");

                zone.OpenComponent<BoiteJaune>(26);
                // SansTitre selects the untitled variant, which is why no title parameter is
                // passed.
                zone.AddComponentParameter(27, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
                zone.AddAttribute(28, "ChildContent", (RenderFragment)(boite =>
                {
                    boite.AddContent(29, new MarkupString(TR056_boiteJaune1Contenu.Localized));
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(30, "\r\n\r\n    ");

                zone.OpenComponent<ZoneFondBlanc>(31);
                zone.AddAttribute(32, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(33, "ol");
                    // The ordered list counts from 7, so any list items in the second white
                    // block's resource text are numbered from 7 instead of 1. The number is a
                    // fixed literal and does not depend on how many items the first block holds.
                    fondBlanc.AddAttribute(34, "start", "7");
                    fondBlanc.AddContent(35, new MarkupString(TR056_fondBlanc2Contenu.Localized));
                    fondBlanc.CloseElement();
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(36, "\r\n\r\n    ");

                // The note sits after the steps, outside the panel. It pairs a bold word with this
                // page's text from the Commun_AppSec-RienBoireManger key.
                zone.OpenComponent<Precision>(37);
                zone.AddComponentParameter(38, "Type", Precision.TypePrecision.Mot);
                zone.AddComponentParameter(39, "Mot", TR056_precision2Mot.Localized);
                zone.AddComponentParameter(40, "Texte", TR056_precision2Texte.Localized);
                zone.CloseComponent();
                zone.AddMarkupContent(41, "\r\n\r\n    ");

                // This is the last element on the page and it takes no parameters. Since there is
                // no NavReponseBloc, this page renders no answer links.
                zone.OpenComponent<EnAttendantSecours>(42);
                zone.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
