/*
 * Renders one list item with an image cell and a ChildContent cell, like the L/A/B/C item
 * component, but with its own image set, resource keys and order of cases. BuildRenderTree maps
 * Type to an image, a localized aria/alt pair, a starting sequence number and a flag. BuildItem
 * emits the elements and, when the flag is set, also puts the aria-label on the img.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Composants
{
  public class Lcab : ComponentBase
  {
    /// <summary>
    /// Starting sequence numbers follow the switch in BuildRenderTree (L, C, A, B), not this
    /// declaration order.
    /// </summary>
    public enum LcabType
    {
      L,
      C,
      B,
      A
    }

    [Parameter]
    public LcabType Type { get; set; } = LcabType.L;

    public LocalizedString accessibilite_aria_l { get; set; }
    public LocalizedString accessibilite_alt_l { get; set; }

    public LocalizedString accessibilite_aria_c { get; set; }
    public LocalizedString accessibilite_alt_c { get; set; }

    public LocalizedString accessibilite_aria_a { get; set; }
    public LocalizedString accessibilite_alt_a { get; set; }

    public LocalizedString accessibilite_aria_b { get; set; }
    public LocalizedString accessibilite_alt_b { get; set; }

    [Parameter]
    public RenderFragment? ChildContent { get; set; }

    [Inject]
    private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

    [Inject]
    private IJSRuntime JSRuntime { get; set; }

    [Inject]
    private DBContext _context { get; set; }

    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; }

    [Inject]
    private NavigationManager _navigationManager { get; set; }

    public Lcab()
    {
      // The lambdas defer the _resourceManager lookup until render time, because injection happens
      // after construction. A null lookup yields an empty string.
      accessibilite_aria_l = new LocalizedString(() => _resourceManager["accessibilite_lcab_l"] ?? "");
      accessibilite_alt_l = new LocalizedString(() => _resourceManager["accessibilite_lcab_l_alt"] ?? "");

      accessibilite_aria_a = new LocalizedString(() => _resourceManager["accessibilite_lcab_a"] ?? "");
      accessibilite_alt_a = new LocalizedString(() => _resourceManager["accessibilite_lcab_a_alt"] ?? "");

      accessibilite_aria_b = new LocalizedString(() => _resourceManager["accessibilite_lcab_b"] ?? "");
      accessibilite_alt_b = new LocalizedString(() => _resourceManager["accessibilite_lcab_b_alt"] ?? "");

      accessibilite_aria_c = new LocalizedString(() => _resourceManager["accessibilite_lcab_c"] ?? "");
      accessibilite_alt_c = new LocalizedString(() => _resourceManager["accessibilite_lcab_c_alt"] ?? "");

    }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
      // Items use 15 sequence numbers each, except B, whose extra img attribute makes 16 (45–60).
      // B starts highest, so its extra number overlaps no other case. Giving another case a start
      // 15 above B would collide. Unlisted Type values render nothing.
      switch (Type)
      {
        case LcabType.L:
          BuildItem(__builder, 0, "img/lcab-l.svg", accessibilite_aria_l, accessibilite_alt_l, false);
          break;
        case LcabType.C:
          BuildItem(__builder, 15, "img/lcab-c.svg", accessibilite_aria_c, accessibilite_alt_c, false);
          break;
        case LcabType.A:
          BuildItem(__builder, 30, "img/lcab-a.svg", accessibilite_aria_a, accessibilite_alt_a, false);
          break;
        case LcabType.B:
          BuildItem(__builder, 45, "img/lcab-b.svg", accessibilite_aria_b, accessibilite_alt_b, true);
          break;
      }
    }

    /// <summary>
    /// ariaOnImage adds one attribute frame, so the item uses offsets 0–15 instead of 0–14.
    /// </summary>
    private void BuildItem(RenderTreeBuilder builder, int sequence, string image, LocalizedString aria, LocalizedString alt, bool ariaOnImage)
    {
      builder.OpenElement(sequence++, "li");
      builder.OpenElement(sequence++, "table");
      builder.AddAttribute(sequence++, "role", "none");
      builder.AddAttribute(sequence++, "class", "app-inline-table");
      builder.OpenElement(sequence++, "tr");
      builder.OpenElement(sequence++, "td");
      builder.AddAttribute(sequence++, "class", "align-text-bottom pe-2");
      builder.AddAttribute(sequence++, "aria-label", (MarkupString)aria.Localized);
      builder.OpenElement(sequence++, "img");
      builder.AddAttribute(sequence++, "src", image);
      builder.AddAttribute(sequence++, "alt", (MarkupString)alt.Localized);
      if (ariaOnImage)
      {
        // Only the B case sets this. It repeats the cell's label on the img, and its increment
        // shifts every later frame of the item up by one.
        builder.AddAttribute(sequence++, "aria-label", (MarkupString)aria.Localized);
      }
      builder.AddAttribute(sequence++, "class", "labc");
      builder.CloseElement();
      builder.CloseElement();
      builder.AddMarkupContent(sequence++, "\r\n                            ");
      builder.OpenElement(sequence++, "td");
      // This is the last frame, so sequence is left as is. The closes below end td, tr, table and
      // li.
      builder.AddContent(sequence, ChildContent);
      builder.CloseElement();
      builder.CloseElement();
      builder.CloseElement();
      builder.CloseElement();
    }

  }
}
