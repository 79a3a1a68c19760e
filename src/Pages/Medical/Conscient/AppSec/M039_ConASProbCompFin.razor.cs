/*
 * Renders the page at /M039_ConASProbCompFin by building its render tree in code. The content zone
 * stacks a bracketed note, a yellow box with an H2 title, an "intervention" subtitle, a
 * signs-and-symptoms accordion, a white-background numbered list and an EnAttendantSecours block.
 * Texts come from lambdas set up in the constructor and are resolved through Localized during
 * rendering, after dependency injection has filled _resourceManager. Unlike the other pages in
 * this flow, this one offers no answer links.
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

[Route("/M039_ConASProbCompFin")]
public class M039_ConASProbCompFin : ComponentBase
{

  [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
  [Inject] IJSRuntime JSRuntime { get; set; }
  [Inject] DBContext _context { get; set; }
  [Inject] ILocalizationResourceManager _resourceManager { get; set; }
  [Inject] NavigationManager _navigationManager { get; set; }

  public LocalizedString M039_titre { get; }
  public LocalizedString M039_precision { get; }
  public LocalizedString M039_soustitre { get; }
  public LocalizedString M039_accordeonTitre { get; }
  public LocalizedString M039_accordeonContenu { get; }
  public LocalizedString M039_boiteJauneTitre { get; }
  public LocalizedString M039_boiteJauneContenu { get; }
  public LocalizedString M039_zoneblancContenu { get; }

  /// <summary>
  /// The lookups are deferred inside lambdas because injected properties are still unset while the
  /// constructor runs. Reading _resourceManager here would dereference null.
  /// </summary>
  public M039_ConASProbCompFin()
  {
    M039_titre = new(() => _resourceManager["Commun_ConscAS-titre"] ?? "");
    M039_precision = new(() => _resourceManager["M039_ConASProbCompFin-precision"]  ?? "");
    M039_boiteJauneTitre = new(() => _resourceManager["M039_ConASProbCompFin-boitejaune-titre"]  ?? "");
    M039_boiteJauneContenu = new(() => _resourceManager["M039_ConASProbCompFin-boitejaune-contenu"]  ?? "");
    M039_soustitre = new(() => _resourceManager["Commun-intervention"]  ?? "");
    M039_accordeonTitre = new(() => _resourceManager["Commun-signes-symptomes-accordeon"]  ?? "");
    M039_accordeonContenu = new(() => _resourceManager["M039_ConASProbCompFin-accordeon-contenu"]  ?? "");
    M039_zoneblancContenu = new(() => _resourceManager["M039_ConASProbCompFin-fondblanc-contenu"]  ?? "");
  }

  /// <summary>
  /// The literal sequence numbers 0 to 35 must stay fixed and in ascending source order so Blazor
  /// can diff successive renders correctly.
  /// </summary>
  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    builder.OpenComponent<TitrePage>(0);
    builder.AddComponentParameter(1, "nomPage", "M039_ConASProbCompFin // b58");
    builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
    {
      titre.AddContent(3, (MarkupString)M039_titre.Localized);
    }));
    builder.CloseComponent();
    builder.AddMarkupContent(4, "\r\n\r\n");

    builder.OpenComponent<ZoneContenu>(5);
    builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone =>
    {
      zone.OpenComponent<Precision>(7);
      zone.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
      zone.AddComponentParameter(9, "Texte", M039_precision.Localized);
      zone.CloseComponent();
      zone.AddMarkupContent(10, "\r\n\r\n    ");

      zone.OpenComponent<BoiteJaune>(11);
      // The H2 variant is chosen for the yellow box. Its body is cast to MarkupString, so HTML in
      // the resource is rendered, not escaped.
      zone.AddComponentParameter(12, "Type", BoiteJaune.TypeBoiteJaune.H2);
      zone.AddComponentParameter(13, "Titre", M039_boiteJauneTitre.Localized);
      zone.AddAttribute(14, "ChildContent", (RenderFragment)(boite =>
      {
        boite.AddContent(15, (MarkupString)M039_boiteJauneContenu.Localized);
      }));
      zone.CloseComponent();
      zone.AddMarkupContent(16, "\r\n\r\n    ");

      zone.OpenElement(17, "h2");
      zone.AddAttribute(18, "class", "app-fs-4");
      // The subtitle is added without a MarkupString cast, so any tags in that resource would be
      // escaped and shown literally.
      zone.AddContent(19, M039_soustitre.Localized);
      zone.CloseElement();
      zone.AddMarkupContent(20, "\r\n    ");

      zone.OpenComponent<Accordeon>(21);
      zone.AddComponentParameter(22, "Type", Accordeon.TypeAccordeon.Base);
      // The accordion gets a fixed Id and an explicit empty Numerotation instead of leaving that
      // parameter at its default.
      zone.AddComponentParameter(23, "Id", "accordeon1");
      zone.AddComponentParameter(24, "Numerotation", "");
      zone.AddComponentParameter(25, "Titre", M039_accordeonTitre.Localized);
      zone.AddAttribute(26, "ChildContent", (RenderFragment)(accordeon =>
      {
        accordeon.AddContent(27, (MarkupString)M039_accordeonContenu.Localized);
      }));
      zone.CloseComponent();
      zone.AddMarkupContent(28, "\r\n\r\n    ");

      zone.OpenComponent<ZoneFondBlanc>(29);
      zone.AddAttribute(30, "ChildContent", (RenderFragment)(fondBlanc =>
      {
        fondBlanc.OpenElement(31, "ol");
        // The ordered list starts at 6, so the browser numbers the first item in the localized
        // content 6, the next one 7, and so on. The resource is inserted as raw HTML inside the
        // <ol>, so it has to supply the items itself.
        fondBlanc.AddAttribute(32, "start", "6");
        fondBlanc.AddContent(33, (MarkupString)M039_zoneblancContenu.Localized);
        fondBlanc.CloseElement();
      }));
      zone.CloseComponent();
      zone.AddMarkupContent(34, "\r\n\r\n    ");

      // The EnAttendantSecours component is added with no parameters and closes the content zone.
      zone.OpenComponent<EnAttendantSecours>(35);
      zone.CloseComponent();
    }));
    builder.CloseComponent();
  }
}
