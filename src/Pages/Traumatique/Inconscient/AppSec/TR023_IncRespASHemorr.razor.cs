/*
 * Builds, by hand with RenderTreeBuilder, the page served at /TR023_IncRespASHemorr. The page has
 * a title, a crochet-type precision and a signs-and-symptoms accordion. After those come a white
 * zone holding an ordered list that starts at 7, and a question block with five answers, each
 * carrying an Href to another page name. Every visible text is a LocalizedString built in the
 * constructor. Its lambda reads the injected resource manager only when Localized is read during
 * rendering. Most texts are cast to MarkupString, so resource values are inserted as raw HTML.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using static Secourisme.Components.Composants.BoiteJaune;
using static Secourisme.Components.Composants.Precision;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Traumatique.Inconscient.AppSec;


/// <summary>
/// The Route attribute makes the component reachable at this path, and the Href values passed
/// further down use the same page-name form.
/// </summary>
[Route("/TR023_IncRespASHemorr")]
public class TR023_IncRespASHemorr : ComponentBase
{
    [Inject] IStringLocalizer<Resources.Languages.Recherche> _rechercheLocalizer { get; set; }

    [Inject] private IJSRuntime JSRuntime { get; set; }

    [Inject] private DBContext _context { get; set; }
    /// <summary>
    /// Injection sets this property after the constructor has finished, so it is still null while
    /// the constructor runs; it is only dereferenced inside the deferred lambdas.
    /// </summary>
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; }

    [Inject] private NavigationManager _navigationManager { get; set; }

    /// <summary>
    /// These get-only properties are assigned once, in the constructor; each wraps a lambda rather
    /// than a cached string, so every read of Localized during a render re-queries the resource
    /// manager.
    /// </summary>
    public LocalizedString TR023_titre { get; }
    public LocalizedString TR023_precision { get; }
    public LocalizedString TR023_accordeonTitre { get; }
    public LocalizedString TR023_accordeonContenu { get; }
    public LocalizedString TR023_fondBlancContenu { get; }
    public LocalizedString TR023_question { get; }
    public LocalizedString TR023_reponse1 { get; }
    public LocalizedString TR023_reponse2 { get; }
    public LocalizedString TR023_reponse3 { get; }
    public LocalizedString TR023_reponse4 { get; }
    public LocalizedString TR023_reponse5 { get; }

    public TR023_IncRespASHemorr()
    {
        // Each lambda falls back to an empty string when the indexer returns null, so the
        // component parameters and content below never receive null text.
        TR023_titre = new LocalizedString(() => _resourceManager["Commun-trau-IncRespire"] ?? "");
        TR023_precision = new LocalizedString(() => _resourceManager["TR023_IncRespASHemorr-precision"] ?? "");
        // This lambda has no null fallback, but C# concatenation treats null as empty, so a null
        // entry still yields the string "<b></b>" as the accordion title.
        TR023_accordeonTitre = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
        TR023_accordeonContenu = new LocalizedString(() => _resourceManager["Commun-Hemorr-accordeon-contenu"] ?? "");
        TR023_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun-Hemorr-fondBlanc-contenu"] ?? "");
        TR023_question = new LocalizedString(() => _resourceManager["Commun-Hemorr-question"] ?? "");
        TR023_reponse1 = new LocalizedString(() => _resourceManager["Commun-Hemorr-reponse-corps-etranger"] ?? "");
        TR023_reponse2 = new LocalizedString(() => _resourceManager["Commun-Hemorr-reponse-thorax"] ?? "");
        TR023_reponse3 = new LocalizedString(() => _resourceManager["Commun-Hemorr-reponse-sectionnement"] ?? "");
        TR023_reponse4 = new LocalizedString(() => _resourceManager["Commun-Hemorr-reponse-abdomen"] ?? "");
        TR023_reponse5 = new LocalizedString(() => _resourceManager["Commun-non-continuer"] ?? "");
    }

    /// <summary>
    /// Sequence numbers 0 to 52 are literals, unique within this method and rising in source order,
    /// which Blazor's diffing uses to match frames between renders; new frames need new constant
    /// numbers, not computed ones.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR023_IncRespASHemorr // b95");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            // The MarkupString cast emits the resource text unencoded, so any tags it contains
            // become real elements under the title.
            titre.AddContent(3, (MarkupString)TR023_titre.Localized);
        }));
        builder.CloseComponent();
        // Whitespace-only markup between components, keeping the spacing of the markup source.
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR023_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenComponent<Accordeon>(11);
            contenu.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
            contenu.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
            contenu.AddComponentParameter(14, "Titre", TR023_accordeonTitre.Localized);
            contenu.AddAttribute(15, "ChildContent", (RenderFragment)(accordeon =>
            {
                accordeon.AddContent(16, (MarkupString)TR023_accordeonContenu.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(17, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(18);
            contenu.AddAttribute(19, "ChildContent", (RenderFragment)(fondBlanc =>
            {
                fondBlanc.OpenElement(20, "ol");
                // The start attribute makes the first list item number 7, so items supplied by the
                // resource markup continue from 7 instead of 1.
                fondBlanc.AddAttribute(21, "start", "7");
                fondBlanc.AddContent(22, (MarkupString)TR023_fondBlancContenu.Localized);
                fondBlanc.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(23, "\r\n\r\n    ");

            contenu.OpenComponent<NavReponseBloc>(24);
            contenu.AddComponentParameter(25, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
            contenu.AddComponentParameter(26, "AvecPrecisionContinuer", true);
            contenu.AddComponentParameter(27, "QuestionLigne1", TR023_question.Localized);
            contenu.AddAttribute(28, "ChildContent", (RenderFragment)(reponses =>
            {
                // The five NavReponse entries are emitted in this order, each pairing one
                // localized answer with its Href page name.
                reponses.OpenComponent<NavReponse>(29);
                reponses.AddComponentParameter(30, "Type", NavReponse.TypeNavReponse.Base);
                reponses.AddComponentParameter(31, "Texte", TR023_reponse1.Localized);
                reponses.AddComponentParameter(32, "Href", "TR048_IncRespASHemPlaiCorpEtr");
                reponses.CloseComponent();
                reponses.AddMarkupContent(33, "\r\n            ");

                reponses.OpenComponent<NavReponse>(34);
                reponses.AddComponentParameter(35, "Type", NavReponse.TypeNavReponse.Base);
                reponses.AddComponentParameter(36, "Texte", TR023_reponse2.Localized);
                reponses.AddComponentParameter(37, "Href", "TR049_IncRespASHemPlaiThor");
                reponses.CloseComponent();
                reponses.AddMarkupContent(38, "\r\n            ");

                reponses.OpenComponent<NavReponse>(39);
                reponses.AddComponentParameter(40, "Type", NavReponse.TypeNavReponse.Base);
                reponses.AddComponentParameter(41, "Texte", TR023_reponse3.Localized);
                reponses.AddComponentParameter(42, "Href", "TR050_IncRespASHemSectMembr");
                reponses.CloseComponent();
                reponses.AddMarkupContent(43, "\r\n            ");

                reponses.OpenComponent<NavReponse>(44);
                reponses.AddComponentParameter(45, "Type", NavReponse.TypeNavReponse.Base);
                reponses.AddComponentParameter(46, "Texte", TR023_reponse4.Localized);
                reponses.AddComponentParameter(47, "Href", "TR051_IncRespASHemEvisc");
                reponses.CloseComponent();
                reponses.AddMarkupContent(48, "\r\n            ");

                reponses.OpenComponent<NavReponse>(49);
                reponses.AddComponentParameter(50, "Type", NavReponse.TypeNavReponse.Base);
                reponses.AddComponentParameter(51, "Texte", TR023_reponse5.Localized);
                // The final answer, read from the "Commun-non-continuer" key, goes to
                // TR052_IncRespASHemInterv.
                reponses.AddComponentParameter(52, "Href", "TR052_IncRespASHemInterv");
                reponses.CloseComponent();
            }));
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
