/*
 * Renders a localized page whose route carries an integer, which becomes num. Every text comes
 * from a LocalizedString built in the constructor, and its resource lookup is deferred until
 * rendering reads Localized. BuildRenderTree emits a title and a content zone. The content zone's
 * fragment, BuildContenu, emits headings, notes and a box, and it passes BuildZoneBlanc on as the
 * fragment that builds the numbered list.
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
/// Only URLs whose last segment parses as an int match, for example /MT005_ArrCarResBbInconsc/2
/// gives num = 2.
/// </summary>
[Route("/MT005_ArrCarResBbInconsc/{num:int}")]
public class MT005_ArrCarResBbInconsc : ComponentBase
{
    [Parameter]
    public int num { get; set; }

    public LocalizedString MT005_titre { get; }
    public LocalizedString MT005_precision { get; }
    public LocalizedString MT005_sousTitre { get; }
    public LocalizedString MT005_zoneblanc1 { get; }
    public LocalizedString MT005_zoneblanc2 { get; }
    public LocalizedString MT005_zoneblanc3 { get; }
    public LocalizedString MT005_zoneblanc4 { get; }
    public LocalizedString MT005_zoneblanc5 { get; }
    public LocalizedString MT005_sousTitre2 { get; }
    public LocalizedString MT005_boiteJauneContenu { get; }
    public LocalizedString MT005_precisionMot { get; }
    public LocalizedString MT005_precisionTexte { get; }

    [Inject]
    private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

    [Inject]
    private IJSRuntime JSRuntime { get; set; }

    [Inject]
    private DBContext _context { get; set; }

    /// <summary>
    /// Filled in by injection after construction. Until then it is null, which is why every lookup
    /// in the constructor sits inside a lambda.
    /// </summary>
    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; }

    [Inject]
    private NavigationManager _navigationManager { get; set; }

    public MT005_ArrCarResBbInconsc()
    {

        // The lambda runs each time Localized is read, not now, because the resource manager is
        // not yet injected at this point. A null lookup result becomes an empty string through ??
        // "".
        MT005_titre = new LocalizedString(() => { return _resourceManager["MT005_ArrCarResBbInconsc-titre"] ?? ""; });
        MT005_precision = new LocalizedString(() => { return _resourceManager["MT005_ArrCarResBbInconsc-precision"] ?? ""; });
        MT005_sousTitre = new LocalizedString(() => { return _resourceManager["Commun-intervention"] ?? ""; });
        MT005_zoneblanc1 = new LocalizedString(() => { return _resourceManager["MT005_ArrCarResBbInconsc-zoneblanc-contenu1"] ?? ""; });
        MT005_zoneblanc2 = new LocalizedString(() => { return _resourceManager["MT005_ArrCarResBbInconsc-zoneblanc-contenu2"] ?? ""; });
        MT005_zoneblanc3 = new LocalizedString(() => { return _resourceManager["MT005_ArrCarResBbInconsc-zoneblanc-contenu3"] ?? ""; });
        MT005_zoneblanc4 = new LocalizedString(() => { return _resourceManager["MT005_ArrCarResBbInconsc-zoneblanc-contenu4"] ?? ""; });
        MT005_zoneblanc5 = new LocalizedString(() => { return _resourceManager["MT005_ArrCarResBbInconsc-zoneblanc-contenu5"] ?? ""; });
        MT005_sousTitre2 = new LocalizedString(() => { return _resourceManager["Commun_UtilisationDefibrillateurDEA"] ?? ""; });
        MT005_boiteJauneContenu = new LocalizedString(() => { return _resourceManager["MT005_ArrCarResBbInconsc-boitejaune-contenu"] ?? ""; });
        MT005_precisionMot = new LocalizedString(() => { return _resourceManager["Commun-note"] ?? ""; });
        MT005_precisionTexte = new LocalizedString(() => { return _resourceManager["Commun-reanDEA-precision-texte"] ?? ""; });
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Blazor compares renders by these sequence literals. They must stay constant and
        // ascending within this method, and nested fragments keep their own count from 0.
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "MT005_ArrCarResBbInconsc // b74");
        builder.AddAttribute(2, "ChildContent", Markup(MT005_titre));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(4);
        // Converting the method to a RenderFragment lets ZoneContenu call it later with its own
        // builder when it renders its child content.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildContenu);
        builder.CloseComponent();
    }

    private void BuildContenu(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Precision>(0);
        builder.AddComponentParameter(1, "Type", Precision.TypePrecision.Crochet);
        builder.AddComponentParameter(2, "Texte", MT005_precision.Localized);
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n\r\n    ");

        builder.OpenElement(4, "h2");
        builder.AddAttribute(5, "class", "app-fs-4");
        // The heading text is added as a plain string, so the renderer escapes any HTML it
        // contains.
        builder.AddContent(6, MT005_sousTitre.Localized);
        builder.CloseElement();
        builder.AddMarkupContent(7, "\r\n    ");

        builder.OpenComponent<ZoneFondBlanc>(8);
        builder.AddAttribute(9, "ChildContent", (RenderFragment)BuildZoneBlanc);
        builder.CloseComponent();
        builder.AddMarkupContent(10, "\r\n\r\n    ");

        builder.OpenElement(11, "h2");
        builder.AddAttribute(12, "class", "app-fs-4");
        builder.AddContent(13, MT005_sousTitre2.Localized);
        builder.CloseElement();
        builder.AddMarkupContent(14, "\r\n    ");

        // The box content goes through Markup, so its resource text is inserted as raw HTML.
        builder.OpenComponent<BoiteJaune>(15);
        builder.AddComponentParameter(16, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
        builder.AddAttribute(17, "ChildContent", Markup(MT005_boiteJauneContenu));
        builder.CloseComponent();
        builder.AddMarkupContent(18, "\r\n\r\n    ");

        // This Precision is the only one here that receives both Mot and Texte.
        builder.OpenComponent<Precision>(19);
        builder.AddComponentParameter(20, "Type", Precision.TypePrecision.Mot);
        builder.AddComponentParameter(21, "Mot", MT005_precisionMot.Localized);
        builder.AddComponentParameter(22, "Texte", MT005_precisionTexte.Localized);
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
        // num comes unchanged from the route; a value of 6 makes the list's first item show 6.
        builder.AddAttribute(1, "start", num);
        // This text is written raw into the ol, so list items and their numbering depend on the li
        // tags inside the resource string.
        builder.AddContent(2, (MarkupString)MT005_zoneblanc1.Localized);
        builder.AddMarkupContent(3, "\r\n            ");

        builder.OpenComponent<Lcab>(4);
        builder.AddComponentParameter(5, "Type", Lcab.LcabType.C);
        builder.AddAttribute(6, "ChildContent", Markup(MT005_zoneblanc2));
        builder.CloseComponent();
        builder.AddMarkupContent(7, "\r\n            ");

        builder.OpenComponent<Lcab>(8);
        builder.AddComponentParameter(9, "Type", Lcab.LcabType.A);
        builder.AddAttribute(10, "ChildContent", Markup(MT005_zoneblanc3));
        builder.CloseComponent();
        builder.AddMarkupContent(11, "\r\n            ");

        // Lcab blocks are emitted in the order C, A, B, each wrapping its own raw-markup text.
        builder.OpenComponent<Lcab>(12);
        builder.AddComponentParameter(13, "Type", Lcab.LcabType.B);
        builder.AddAttribute(14, "ChildContent", Markup(MT005_zoneblanc4));
        builder.CloseComponent();
        builder.AddMarkupContent(15, "\r\n            ");

        builder.AddContent(16, (MarkupString)MT005_zoneblanc5.Localized);
        // Ends the ol from sequence 0, after the last raw-markup text.
        builder.CloseElement();
    }

    private static RenderFragment Markup(LocalizedString texte)
    {
        // The cast to MarkupString marks the text as raw HTML. Reading Localized inside the
        // fragment delays the lookup until the fragment runs.
        return builder => builder.AddContent(0, (MarkupString)texte.Localized);
    }
}
