/*
 * Renders the page at /M038_ConASIntox by building its render tree directly in code, with no Razor
 * markup. The page has a title, then a content zone holding a bracketed note, a collapsible
 * signs-and-symptoms panel and a question with two answer links. The constructor only stores
 * lambdas that fetch each text from the injected localization manager. BuildRenderTree reads them
 * through Localized, so each text is looked up during rendering and not while the object is built.
 * The two answers lead to the routes M050_ConASIntoxTravailFin and M051_ConASIntoxOpioid.
 */
namespace Secourisme.Components.Pages.Medical.Conscient.AppSec;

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

[Route("/M038_ConASIntox")]
public class M038_ConASIntox : ComponentBase
{

  [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
  [Inject] IJSRuntime JSRuntime { get; set; }
  [Inject] DBContext _context { get; set; }
  [Inject] ILocalizationResourceManager _resourceManager { get; set; }
  [Inject] NavigationManager _navigationManager { get; set; }

  public LocalizedString M038_titre { get; }
  public LocalizedString M038_precision { get; }
  public LocalizedString M038_accordeonTitre { get; }
  public LocalizedString M038_accordeonContenu { get; }
  public LocalizedString M038_question { get; }
  public LocalizedString M038_reponse1 { get; }
  public LocalizedString M038_reponse2 { get; }

  /// <summary>
  /// Only lambdas are stored here. Blazor assigns [Inject] properties after the constructor
  /// returns, so _resourceManager is still null at this point and a direct lookup would throw.
  /// </summary>
  public M038_ConASIntox()
  {
    M038_titre = new(() => _resourceManager["Commun_ConscAS-titre"] ?? "");
    M038_precision = new(() => _resourceManager["M038_ConASIntox-precision"]  ?? "");
    // Wraps the shared heading in bold tags. With no ?? fallback, a null lookup is concatenated as
    // an empty string, which gives "<b></b>".
    M038_accordeonTitre = new(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
    M038_accordeonContenu = new(() => _resourceManager["Commun-MedASIntox-accordeon-contenu"]  ?? "");
    M038_question = new(() => _resourceManager["Commun-MedASIntox-question"]  ?? "");
    M038_reponse1 = new(() => _resourceManager["Commun-MedASIntox-reponse1"]  ?? "");
    M038_reponse2 = new(() => _resourceManager["Commun-MedASIntox-reponse2"]  ?? "");
  }

  /// <summary>
  /// Sequence numbers 0 to 31 are literals that rise in source order, which Blazor's diffing relies
  /// on to match nodes between renders. Keep them constant and unique when adding nodes instead of
  /// computing them.
  /// </summary>
  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    builder.OpenComponent<TitrePage>(0);
    builder.AddComponentParameter(1, "nomPage", "M038_ConASIntox // b57");
    builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
    {
      // The MarkupString cast makes the localized title render as raw HTML instead of escaped
      // text. This also lets the resource carry its own tags.
      titre.AddContent(3, (MarkupString)M038_titre.Localized);
    }));
    builder.CloseComponent();
    builder.AddMarkupContent(4, "\r\n\r\n");

    builder.OpenComponent<ZoneContenu>(5);
    builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone =>
    {
      zone.OpenComponent<Precision>(7);
      zone.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
      zone.AddComponentParameter(9, "Texte", M038_precision.Localized);
      zone.CloseComponent();
      zone.AddMarkupContent(10, "\r\n\r\n    ");

      zone.OpenComponent<Accordeon>(11);
      zone.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
      zone.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
      zone.AddComponentParameter(14, "Titre", M038_accordeonTitre.Localized);
      zone.AddAttribute(15, "ChildContent", (RenderFragment)(accordeon =>
      {
        // Resource HTML is inserted unescaped, so the panel body can contain lists or formatting
        // from the translation file.
        accordeon.AddContent(16, (MarkupString)M038_accordeonContenu.Localized);
      }));
      zone.CloseComponent();
      zone.AddMarkupContent(17, "\r\n\r\n    ");

      zone.OpenComponent<NavReponseBloc>(18);
      zone.AddComponentParameter(19, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
      zone.AddComponentParameter(20, "AvecPrecisionContinuer", true);
      zone.AddComponentParameter(21, "QuestionLigne1", M038_question.Localized);
      zone.AddAttribute(22, "ChildContent", (RenderFragment)(reponses =>
      {
        reponses.OpenComponent<NavReponse>(23);
        reponses.AddComponentParameter(24, "Type", NavReponse.TypeNavReponse.Base);
        reponses.AddComponentParameter(25, "Texte", M038_reponse1.Localized);
        // Each answer gets a route name with no leading slash. Picking the first answer leads to
        // M050_ConASIntoxTravailFin, and picking the second leads to M051_ConASIntoxOpioid.
        reponses.AddComponentParameter(26, "Href", "M050_ConASIntoxTravailFin");
        reponses.CloseComponent();
        reponses.AddMarkupContent(27, "\r\n            ");
        reponses.OpenComponent<NavReponse>(28);
        reponses.AddComponentParameter(29, "Type", NavReponse.TypeNavReponse.Base);
        reponses.AddComponentParameter(30, "Texte", M038_reponse2.Localized);
        reponses.AddComponentParameter(31, "Href", "M051_ConASIntoxOpioid");
        reponses.CloseComponent();
      }));
      zone.CloseComponent();
    }));
    builder.CloseComponent();
  }
}
