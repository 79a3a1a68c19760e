/*
 * Renders a Blazor page at /M053_IncASAltConvConscFin by building its render tree by hand. It
 * shows a page title, then a content zone with a bracketed precision, two intervention subtitles,
 * a numbered list, a second subtitle followed by a bulleted list and another numbered list, a
 * note, an untitled yellow box and a closing EnAttendantSecours block. Every visible text is a
 * LocalizedString whose lambda reads the injected localization resource manager when its Localized
 * value is read during rendering. The constructor therefore only stores these lookups and never
 * touches the injected service itself.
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

namespace Secourisme.Components.Pages.Medical.Inconscient.AppSec;

/// <summary>
/// The route is "/" plus the class name, giving "/M053_IncASAltConvConscFin", so renaming the class
/// changes the URL that any link to this page must use.
/// </summary>
[Route("/" + nameof(M053_IncASAltConvConscFin))]
public class M053_IncASAltConvConscFin : ComponentBase
{
    #region Traduction
    public LocalizedString M053_titre { get; }
    public LocalizedString M053_precision1 { get; }
    public LocalizedString M053_soustitre { get; }
    public LocalizedString M053_soustitre1 { get; }
    public LocalizedString M053_zoneblanc1 { get; }
    public LocalizedString M053_soustitre2 { get; }
    public LocalizedString M053_zoneblanc2 { get; }
    public LocalizedString M053_zoneblanc3 { get; }
    public LocalizedString M053_precision2Mot { get; }
    public LocalizedString M053_precision2Contenu { get; }
    public LocalizedString M053_boiteJauneContenu { get; }

    /// <summary>
    /// Each property wraps a lambda instead of a string because [Inject] properties are set only
    /// after the constructor has run. Reading _resourceManager here would find it null, while the
    /// lambdas run later, when Localized is read in BuildRenderTree. The ?? "" turns a null from
    /// the indexer into an empty string.
    /// </summary>
    public M053_IncASAltConvConscFin()
    {
        // Keys starting with "Commun" are shared. This title key is also used by M054 and M055
        // below, so editing its resource text changes all three pages.
        this.M053_titre = new LocalizedString(() => this._resourceManager["Commun_IncResAppSec-titre"] ?? "");
        this.M053_precision1 = new LocalizedString(() => this._resourceManager["M053_IncASAltConvConscFin-precision1"] ?? "");
        this.M053_soustitre = new LocalizedString(() => this._resourceManager["Commun-intervention"] ?? "");
        this.M053_soustitre1 = new LocalizedString(() => this._resourceManager["M053_IncASAltConvConscFin-soustitre1"] ?? "");
        this.M053_zoneblanc1 = new LocalizedString(() => this._resourceManager["Commun_MedASConvul-zoneblanc1-contenu"] ?? "");
        this.M053_soustitre2 = new LocalizedString(() => this._resourceManager["Commun_MedASConvul-soustitre2"] ?? "");
        this.M053_zoneblanc2 = new LocalizedString(() => this._resourceManager["Commun_MedASConvul-zoneblanc2-contenu"] ?? "");
        this.M053_zoneblanc3 = new LocalizedString(() => this._resourceManager["Commun_MedASConvul-zoneblanc3-contenu"] ?? "");
        this.M053_precision2Mot = new LocalizedString(() => this._resourceManager["Commun-note"] ?? "");
        this.M053_precision2Contenu = new LocalizedString(() => this._resourceManager["Commun_MedASConvul-precision2-contenu"] ?? "");
        this.M053_boiteJauneContenu = new LocalizedString(() => this._resourceManager["M053_IncASAltConvConscFin-boitejaune"] ?? "");
    }
    #endregion

    // Rendu de la page
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The sequence numbers 0 to 50 mark fixed positions that the renderer compares between
        // renders. They keep increasing through the nested fragments and must stay constant, so an
        // added element needs new numbers rather than reused or computed ones.
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "M053_IncASAltConvConscFin // b68");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            // The MarkupString cast makes the renderer insert the resource text as raw HTML
            // instead of escaping it, so tags in the title entry render as markup.
            titre.AddContent(3, (MarkupString)this.M053_titre.Localized);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", this.M053_precision1.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            // This subtitle is added as a plain string, so any HTML in its entry would be shown
            // escaped, unlike the MarkupString contents elsewhere on the page.
            contenu.AddContent(13, this.M053_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n    ");

            contenu.OpenElement(15, "h2");
            contenu.AddAttribute(16, "class", "app-fs-4");
            contenu.AddContent(17, this.M053_soustitre1.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(18, "\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(19);
            contenu.AddAttribute(20, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(21, "ol");
                // The ol element and its start value come from here, while the resource entry
                // supplies only the list items. With three li items in the entry, they are
                // numbered 7, 8 and 9.
                zone.AddAttribute(22, "start", "7");
                zone.AddContent(23, (MarkupString)this.M053_zoneblanc1.Localized);
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(24, "\r\n\r\n    ");

            contenu.OpenElement(25, "h2");
            contenu.AddAttribute(26, "class", "app-fs-4");
            contenu.AddContent(27, this.M053_soustitre2.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(28, "\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(29);
            contenu.AddAttribute(30, "ChildContent", (RenderFragment)(zone =>
            {
                // A ul element, so the items in this entry get bullets instead of numbers.
                zone.OpenElement(31, "ul");
                zone.AddContent(32, (MarkupString)this.M053_zoneblanc2.Localized);
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(33, "\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(34);
            contenu.AddAttribute(35, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(36, "ol");
                // This list starts at 8 on its own. Its numbering comes only from this attribute
                // and does not depend on how many items the first list holds.
                zone.AddAttribute(37, "start", "8");
                zone.AddContent(38, (MarkupString)this.M053_zoneblanc3.Localized);
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(39, "\r\n    ");

            contenu.OpenComponent<Precision>(40);
            contenu.AddComponentParameter(41, "Type", Precision.TypePrecision.Mot);
            contenu.AddComponentParameter(42, "Mot", this.M053_precision2Mot.Localized);
            contenu.AddComponentParameter(43, "Texte", this.M053_precision2Contenu.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(44, "\r\n\r\n    ");

            contenu.OpenComponent<BoiteJaune>(45);
            contenu.AddComponentParameter(46, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
            contenu.AddAttribute(47, "ChildContent", (RenderFragment)(boite =>
            {
                boite.AddContent(48, (MarkupString)this.M053_boiteJauneContenu.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(49, "\r\n    ");

            contenu.OpenComponent<EnAttendantSecours>(50);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    // Injections de services
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
    [Inject] IJSRuntime JSRuntime { get; set; }
    [Inject] DBContext _context { get; set; }
    /// <summary>
    /// This is the service that every LocalizedString lambda above reads, so it must be set before
    /// the first render calls Localized.
    /// </summary>
    [Inject] ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] NavigationManager _navigationManager { get; set; }
}
