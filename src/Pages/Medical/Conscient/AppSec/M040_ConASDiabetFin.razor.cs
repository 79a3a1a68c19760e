/*
 * Renders the page at /M040_ConASDiabetFin by building its render tree in code. After the title,
 * the content zone holds a bracketed note, an "intervention" subtitle, a signs-and-symptoms
 * accordion, and a white-background area. That area pairs a numbered list with a labelled note,
 * and an EnAttendantSecours block and an ABC-type modal follow it. All texts are lambdas over the
 * injected localization manager, evaluated when BuildRenderTree reads Localized, so no lookup
 * happens before injection. The page ends the flow and offers no answer links.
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

[Route("/M040_ConASDiabetFin")]
public class M040_ConASDiabetFin : ComponentBase
{

  [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
  [Inject] IJSRuntime JSRuntime { get; set; }
  [Inject] DBContext _context { get; set; }
  [Inject] ILocalizationResourceManager _resourceManager { get; set; }
  [Inject] NavigationManager _navigationManager { get; set; }

  public LocalizedString M040_titre { get; }
  public LocalizedString M040_precision { get; }
  public LocalizedString M040_soustitre { get; }
  public LocalizedString M040_accordeonTitre { get; }
  public LocalizedString M040_accordeonContenu { get; }
  public LocalizedString M040_zoneblancContenu { get; }
  public LocalizedString M040_zoneblancPrecision { get; }
  public LocalizedString M040_zoneblancPrecisionMot { get; }

  /// <summary>
  /// Each text is stored as a deferred lookup, because the constructor runs before Blazor assigns
  /// the [Inject] properties. At that point _resourceManager is null.
  /// </summary>
  public M040_ConASDiabetFin()
  {
    M040_titre = new(() => _resourceManager["Commun_ConscAS-titre"] ?? "");
    M040_precision = new(() => _resourceManager["M040_ConASDiabetFin-precision"]  ?? "");
    M040_soustitre = new(() => _resourceManager["Commun-intervention"]  ?? "");
    M040_accordeonTitre = new(() => _resourceManager["Commun-signes-symptomes-accordeon"]  ?? "");
    M040_accordeonContenu = new(() => _resourceManager["M040_ConASDiabetFin-accordeon-contenu"]  ?? "");
    M040_zoneblancContenu = new(() => _resourceManager["M040_ConASDiabetFin-fondblanc-contenu"]  ?? "");
    M040_zoneblancPrecision = new(() => _resourceManager["M040_ConASDiabetFin-fondblanc-precision"]  ?? "");
    // The shared "Commun-note" text is the label word shown with the note below the numbered list,
    // and it is passed to Precision as Mot.
    M040_zoneblancPrecisionMot = new(() => _resourceManager["Commun-note"]  ?? "");
  }

  /// <summary>
  /// Sequence numbers 0 to 37 are hard-coded and ascend in source order. Blazor's diff expects each
  /// call site to keep its own stable number, so new nodes need fresh numbers that are never
  /// reused.
  /// </summary>
  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    builder.OpenComponent<TitrePage>(0);
    builder.AddComponentParameter(1, "nomPage", "M040_ConASDiabetFin // b59");
    builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
    {
      titre.AddContent(3, (MarkupString)M040_titre.Localized);
    }));
    builder.CloseComponent();
    builder.AddMarkupContent(4, "\r\n\r\n");

    builder.OpenComponent<ZoneContenu>(5);
    builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone =>
    {
      zone.OpenComponent<Precision>(7);
      zone.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
      zone.AddComponentParameter(9, "Texte", M040_precision.Localized);
      zone.CloseComponent();
      zone.AddMarkupContent(10, "\r\n\r\n    ");

      zone.OpenElement(11, "h2");
      zone.AddAttribute(12, "class", "app-fs-4");
      // The subtitle is plain text with no MarkupString cast, so the renderer escapes it, unlike
      // the title and the accordion body.
      zone.AddContent(13, M040_soustitre.Localized);
      zone.CloseElement();
      zone.AddMarkupContent(14, "\r\n    ");

      zone.OpenComponent<Accordeon>(15);
      zone.AddComponentParameter(16, "Type", Accordeon.TypeAccordeon.Base);
      zone.AddComponentParameter(17, "Id", "accordeon1");
      zone.AddComponentParameter(18, "Numerotation", "");
      zone.AddComponentParameter(19, "Titre", M040_accordeonTitre.Localized);
      zone.AddAttribute(20, "ChildContent", (RenderFragment)(accordeon =>
      {
        accordeon.AddContent(21, (MarkupString)M040_accordeonContenu.Localized);
      }));
      zone.CloseComponent();
      zone.AddMarkupContent(22, "\r\n\r\n    ");

      zone.OpenComponent<ZoneFondBlanc>(23);
      zone.AddAttribute(24, "ChildContent", (RenderFragment)(fondBlanc =>
      {
        fondBlanc.OpenElement(25, "ol");
        // With start="6" the browser numbers the resource's list items from 6. For example, three
        // items appear as 6, 7 and 8. The content is inserted as raw HTML inside this <ol>.
        fondBlanc.AddAttribute(26, "start", "6");
        fondBlanc.AddContent(27, (MarkupString)M040_zoneblancContenu.Localized);
        fondBlanc.CloseElement();
        fondBlanc.AddMarkupContent(28, "\r\n        ");
        fondBlanc.OpenComponent<Precision>(29);
        // The Mot variant of Precision gets two texts: the label in Mot and the note body in
        // Texte. The bracketed note at the top of the page uses the Crochet variant instead.
        fondBlanc.AddComponentParameter(30, "Type", Precision.TypePrecision.Mot);
        fondBlanc.AddComponentParameter(31, "Mot", M040_zoneblancPrecisionMot.Localized);
        fondBlanc.AddComponentParameter(32, "Texte", M040_zoneblancPrecision.Localized);
        fondBlanc.CloseComponent();
      }));
      zone.CloseComponent();
      zone.AddMarkupContent(33, "\r\n\r\n    ");

      zone.OpenComponent<EnAttendantSecours>(34);
      zone.CloseComponent();
      zone.AddMarkupContent(35, "\r\n\r\n    ");

      // The ABC-type modal is added last inside the content zone, after EnAttendantSecours, and
      // takes no other parameters.
      zone.OpenComponent<Modale>(36);
      zone.AddComponentParameter(37, "Type", Modale.TypeModale.ABC);
      zone.CloseComponent();
    }));
    builder.CloseComponent();
  }
}
