/*
 * Renders a localized page whose route carries an integer. The constructor wraps each resource key
 * in a LocalizedString whose lookup runs only when the text is read. BuildRenderTree places a
 * title and a content zone, and the content zone calls BuildContenu, which hands BuildZoneBlanc to
 * a white-background zone. The number from the URL ends up as the start of the numbered list.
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

namespace Secourisme.Components.Pages.Medical.Techniques_Med;

/// <summary>
/// The int constraint lets only a numeric last segment reach this page; for example
/// /MT004_ArrCarResEnfInconsc/3 sets num to 3, and a non-numeric segment does not match this route.
/// </summary>
[Route("/MT004_ArrCarResEnfInconsc/{num:int}")]
public class MT004_ArrCarResEnfInconsc : ComponentBase
{
    [Parameter]
    public int num { get; set; }

    public LocalizedString MT004_titre { get; }
    public LocalizedString MT004_precision { get; }
    public LocalizedString MT004_sousTitre { get; }
    public LocalizedString MT004_zoneblanc1 { get; }
    public LocalizedString MT004_zoneblanc2 { get; }
    public LocalizedString MT004_zoneblanc3 { get; }
    public LocalizedString MT004_zoneblanc4 { get; }
    public LocalizedString MT004_zoneblanc5 { get; }
    public LocalizedString MT004_sousTitre2 { get; }
    public LocalizedString MT004_boiteJauneContenu { get; }
    public LocalizedString MT004_precisionMot { get; }
    public LocalizedString MT004_precisionTexte { get; }

    [Inject]
    private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

    [Inject]
    private IJSRuntime JSRuntime { get; set; }

    [Inject]
    private DBContext _context { get; set; }

    /// <summary>
    /// Blazor sets injected properties after the constructor has run, so this is still null inside
    /// the constructor. The lambdas there only capture it and read it later.
    /// </summary>
    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; }

    [Inject]
    private NavigationManager _navigationManager { get; set; }

    public MT004_ArrCarResEnfInconsc()
    {

        // The lambda defers the lookup until Localized is read at render time; running it here
        // would hit the null resource manager. If the lookup yields null, ?? "" puts an empty
        // string in its place.
        MT004_titre = new LocalizedString(() => { return _resourceManager["MT004_ArrCarResEnfInconsc-titre"] ?? ""; });
        MT004_precision = new LocalizedString(() => { return _resourceManager["MT004_ArrCarResEnfInconsc-precision"] ?? ""; });
        MT004_sousTitre = new LocalizedString(() => { return _resourceManager["Commun-intervention"] ?? ""; });
        MT004_zoneblanc1 = new LocalizedString(() => { return _resourceManager["MT004_ArrCarResEnfInconsc-zoneblanc-contenu1"] ?? ""; });
        MT004_zoneblanc2 = new LocalizedString(() => { return _resourceManager["MT004_ArrCarResEnfInconsc-zoneblanc-contenu2"] ?? ""; });
        MT004_zoneblanc3 = new LocalizedString(() => { return _resourceManager["MT004_ArrCarResEnfInconsc-zoneblanc-contenu3"] ?? ""; });
        MT004_zoneblanc4 = new LocalizedString(() => { return _resourceManager["MT004_ArrCarResEnfInconsc-zoneblanc-contenu4"] ?? ""; });
        MT004_zoneblanc5 = new LocalizedString(() => { return _resourceManager["MT004_ArrCarResEnfInconsc-zoneblanc-contenu5"] ?? ""; });
        MT004_sousTitre2 = new LocalizedString(() => { return _resourceManager["Commun_UtilisationDefibrillateurDEA"] ?? ""; });
        MT004_boiteJauneContenu = new LocalizedString(() => { return _resourceManager["MT004_ArrCarResEnfInconsc-boitejaune-contenu"] ?? ""; });
        MT004_precisionMot = new LocalizedString(() => { return _resourceManager["Commun-note"] ?? ""; });
        MT004_precisionTexte = new LocalizedString(() => { return _resourceManager["Commun-reanDEA-precision-texte"] ?? ""; });
    }

    /// <summary>
    /// Sequence numbers are fixed positions that Blazor uses to diff renders, so they stay literal
    /// and increasing. Each fragment method starts its own numbering again at 0.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "MT004_ArrCarResEnfInconsc // b73");
        // Markup casts the title to MarkupString, so any tags in the resource text render as HTML
        // instead of showing as text.
        builder.AddAttribute(2, "ChildContent", Markup(MT004_titre));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(4);
        // The method group converts to a RenderFragment. ZoneContenu invokes it with its own
        // builder when it renders its child content.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildContenu);
        builder.CloseComponent();
    }

    private void BuildContenu(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Precision>(0);
        builder.AddComponentParameter(1, "Type", Precision.TypePrecision.Crochet);
        // Passed as a plain string, so any markup in this resource is escaped, unlike the texts
        // sent through Markup.
        builder.AddComponentParameter(2, "Texte", MT004_precision.Localized);
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n\r\n    ");

        builder.OpenElement(4, "h2");
        builder.AddAttribute(5, "class", "app-fs-4");
        builder.AddContent(6, MT004_sousTitre.Localized);
        builder.CloseElement();
        builder.AddMarkupContent(7, "\r\n    ");

        // The list is built by BuildZoneBlanc only when ZoneFondBlanc renders its child content.
        builder.OpenComponent<ZoneFondBlanc>(8);
        builder.AddAttribute(9, "ChildContent", (RenderFragment)BuildZoneBlanc);
        builder.CloseComponent();
        builder.AddMarkupContent(10, "\r\n\r\n    ");

        builder.OpenElement(11, "h2");
        builder.AddAttribute(12, "class", "app-fs-4");
        builder.AddContent(13, MT004_sousTitre2.Localized);
        builder.CloseElement();
        builder.AddMarkupContent(14, "\r\n    ");

        builder.OpenComponent<BoiteJaune>(15);
        builder.AddComponentParameter(16, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
        builder.AddAttribute(17, "ChildContent", Markup(MT004_boiteJauneContenu));
        builder.CloseComponent();
        builder.AddMarkupContent(18, "\r\n\r\n    ");

        builder.OpenComponent<Precision>(19);
        builder.AddComponentParameter(20, "Type", Precision.TypePrecision.Mot);
        builder.AddComponentParameter(21, "Mot", MT004_precisionMot.Localized);
        builder.AddComponentParameter(22, "Texte", MT004_precisionTexte.Localized);
        builder.CloseComponent();
        builder.AddMarkupContent(23, "\r\n\r\n    ");

        builder.OpenComponent<Precision>(24);
        builder.AddComponentParameter(25, "Type", Precision.TypePrecision.Oeil);
        builder.CloseComponent();
        builder.AddMarkupContent(26, "\r\n    ");

        builder.OpenComponent<Precision>(27);
        builder.AddComponentParameter(28, "Type", Precision.TypePrecision.ServicesPrehospitaliers);
        builder.CloseComponent();
    }

    private void BuildZoneBlanc(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "ol");
        // With num = 4, the browser numbers the first list item 4 instead of 1.
        builder.AddAttribute(1, "start", num);
        // The first and last texts go straight into the ol as raw markup, so any li elements that
        // get numbered must come from the resource text itself.
        builder.AddContent(2, (MarkupString)MT004_zoneblanc1.Localized);
        builder.AddMarkupContent(3, "\r\n            ");

        builder.OpenComponent<Lcab>(4);
        builder.AddComponentParameter(5, "Type", Lcab.LcabType.C);
        builder.AddAttribute(6, "ChildContent", Markup(MT004_zoneblanc2));
        builder.CloseComponent();
        builder.AddMarkupContent(7, "\r\n            ");

        builder.OpenComponent<Lcab>(8);
        builder.AddComponentParameter(9, "Type", Lcab.LcabType.A);
        builder.AddAttribute(10, "ChildContent", Markup(MT004_zoneblanc3));
        builder.CloseComponent();
        builder.AddMarkupContent(11, "\r\n            ");

        builder.OpenComponent<Lcab>(12);
        builder.AddComponentParameter(13, "Type", Lcab.LcabType.B);
        builder.AddAttribute(14, "ChildContent", Markup(MT004_zoneblanc4));
        builder.CloseComponent();
        builder.AddMarkupContent(15, "\r\n            ");

        builder.AddContent(16, (MarkupString)MT004_zoneblanc5.Localized);
        // Closes the ol opened at sequence 0; the three Lcab blocks and the last text all sit
        // inside it.
        builder.CloseElement();
    }

    /// <summary>
    /// Static because it captures only its argument. The returned fragment reads Localized when it
    /// runs, so the lookup happens at render time, not when Markup is called.
    /// </summary>
    private static RenderFragment Markup(LocalizedString texte)
    {
        return builder => builder.AddContent(0, (MarkupString)texte.Localized);
    }
}
