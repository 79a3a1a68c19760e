/*
 * Renders one page of the first-aid decision flow as a Blazor component whose render tree is built
 * by hand instead of from Razor markup. The constructor wraps each resource key in a
 * LocalizedString lambda, and the lambda is read through .Localized only while BuildRenderTree
 * runs. That order matters, because the injected resource manager is only available after
 * construction. The page shows a title, a bracketed precision, a subtitle, a one-item numbered
 * list, and a signs-and-symptoms accordion. It ends with a question block whose four answers each
 * link to a different end page through AjouterReponse.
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
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Traumatique.Conscient.SaignementImportant
{
    /// <summary>
    /// The interpolated route has no placeholders, so the page answers only to this exact path.
    /// </summary>
    [Route($"/TR061_ConSaignImpASBrulur")]
    public class TR061_ConSaignImpASBrulur : ComponentBase
    {
        public LocalizedString TR061_titre { get; }
        public LocalizedString TR061_precision { get; }
        public LocalizedString TR061_soustitre { get; }
        public LocalizedString TR061_fondBlancContenu { get; }
        public LocalizedString TR061_accordeonTitre { get; }
        public LocalizedString TR061_accordeonContenu { get; }
        public LocalizedString TR061_question { get; }
        public LocalizedString TR061_reponse1 { get; }
        public LocalizedString TR061_reponse2 { get; }
        public LocalizedString TR061_reponse3 { get; }
        public LocalizedString TR061_reponse4 { get; }

        /// <summary>
        /// Each lambda captures this and reads _resourceManager lazily, because the property is
        /// still unset while the constructor runs. Calling .Localized here would fail. The "??
        /// \"\"" fallback turns a missing key into empty text rather than null.
        /// </summary>
        public TR061_ConSaignImpASBrulur()
        {
            TR061_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
            TR061_precision = new LocalizedString(() => _resourceManager["TR061_ConSaignImpASBrulur-precision"] ?? "");
            TR061_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            TR061_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-fondblanc-contenu"] ?? "");
            // This title has no fallback. If the key returns null, C# concatenation treats it as
            // empty and the result is "<b></b>".
            TR061_accordeonTitre = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            TR061_accordeonContenu = new LocalizedString(() => _resourceManager["Commun-Brulur-SignesSymptomes"] ??  "");
            TR061_question = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-question"] ?? "");
            TR061_reponse1 = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-reponse1"] ?? "");
            TR061_reponse2 = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-reponse2"] ?? "");
            TR061_reponse3 = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-reponse3"] ?? "");
            TR061_reponse4 = new LocalizedString(() => _resourceManager["Commun_ConAsBrulur-reponse4"] ?? "");
        }

        /// <summary>
        /// Sequence numbers run from 0 to 49 in source order, and Blazor's diff matches frames
        /// across renders by them. Any added frame needs a number that keeps the increasing order
        /// and must not reuse one already taken.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR061_ConSaignImpASBrulur // b87");
            // The cast to MarkupString makes the resource text render as raw HTML rather than
            // encoded text. This lets translations carry their own tags.
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
                titre.AddContent(3, (MarkupString)TR061_titre.Localized)));
            builder.CloseComponent();
            // This whitespace text frame sits between TitrePage and ZoneContenu. It still uses a
            // sequence number, so renumbering must account for it.
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR061_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                contenu.AddContent(13, (MarkupString)TR061_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(17, "ol");
                    // The list has a single item, and start="10" makes that item display as number
                    // 10 instead of 1.
                    fondBlanc.AddAttribute(18, "start", "10");
                    fondBlanc.OpenElement(19, "li");
                    fondBlanc.AddContent(20, (MarkupString)TR061_fondBlancContenu.Localized);
                    fondBlanc.CloseElement();
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(21, "\r\n\r\n    ");

                contenu.OpenComponent<Accordeon>(22);
                contenu.AddComponentParameter(23, "Type", Accordeon.TypeAccordeon.Base);
                contenu.AddComponentParameter(24, "Id", "accordeonSignesEtSymptomes");
                contenu.AddComponentParameter(25, "Titre", TR061_accordeonTitre.Localized);
                // The accordion body is a single raw-markup frame taken from the symptoms
                // resource.
                contenu.AddAttribute(26, "ChildContent", (RenderFragment)(accordeon =>
                    accordeon.AddContent(27, (MarkupString)TR061_accordeonContenu.Localized)));
                contenu.CloseComponent();
                contenu.AddMarkupContent(28, "\r\n\r\n    ");

                contenu.OpenComponent<NavReponseBloc>(29);
                contenu.AddComponentParameter(30, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
                contenu.AddComponentParameter(31, "AvecPrecisionContinuer", true);
                contenu.AddComponentParameter(32, "QuestionLigne1", TR061_question.Localized);
                contenu.AddAttribute(33, "ChildContent", (RenderFragment)(reponses =>
                {
                    // Each call consumes four sequence numbers. For example, 34 opens the
                    // NavReponse and 35–37 hold its Type, Texte and Href. That leaves 38 for the
                    // whitespace, so the next answer starts at 39.
                    AjouterReponse(reponses, 34, TR061_reponse1.Localized, "TR091_ConSaignImpASBrulThermFin");
                    reponses.AddMarkupContent(38, "\r\n            ");
                    AjouterReponse(reponses, 39, TR061_reponse2.Localized, "TR092_ConSaignImpASBrulChimFin");
                    reponses.AddMarkupContent(43, "\r\n            ");
                    AjouterReponse(reponses, 44, TR061_reponse3.Localized, "TR093_ConSaignImpASBrulElecFin");
                    reponses.AddMarkupContent(48, "\r\n            ");
                    AjouterReponse(reponses, 49, TR061_reponse4.Localized, "TR094_ConSaignImpASBrulInhalFin");
                }));
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Adds one NavReponse with three parameters, using sequence through sequence+3. Callers
        /// pass literal starting values spaced at least four apart, so the numbers stay identical
        /// on every render.
        /// </summary>
        private static void AjouterReponse(RenderTreeBuilder builder, int sequence, string texte, string href)
        {
            builder.OpenComponent<NavReponse>(sequence);
            builder.AddComponentParameter(sequence + 1, "Type", NavReponse.TypeNavReponse.Base);
            builder.AddComponentParameter(sequence + 2, "Texte", texte);
            builder.AddComponentParameter(sequence + 3, "Href", href);
            builder.CloseComponent();
        }

        [Inject]
        private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;

        [Inject]
        private IJSRuntime JSRuntime { get; set; } = default!;

        [Inject]
        private DBContext _context { get; set; } = default!;

        /// <summary>
        /// Blazor sets this after the constructor and before the first render. Every
        /// LocalizedString lambda reads it each time .Localized is accessed.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; } = default!;

        [Inject]
        private NavigationManager _navigationManager { get; set; } = default!;
    }
}
