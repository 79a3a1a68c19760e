/*
 * Renders the page at /M054_IncASHypoFin with the same hand-built layout as the M053 page, only
 * shorter. It shows a title, a bracketed precision, one intervention subtitle, a single numbered
 * list starting at 7, an untitled yellow box and the EnAttendantSecours block. Its five texts are
 * LocalizedString lookups that read the injected resource manager only at render time, which is
 * why the constructor can create them before injection happens.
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
/// The route is "/M054_IncASHypoFin", taken from the class name, so a rename moves the page to a
/// new URL.
/// </summary>
[Route("/" + nameof(M054_IncASHypoFin))]
public class M054_IncASHypoFin : ComponentBase
{
    #region Traduction
    public LocalizedString M054_titre { get; }
    public LocalizedString M054_precision { get; }
    public LocalizedString M054_soustitre { get; }
    public LocalizedString M054_zoneblanc { get; }
    public LocalizedString M054_boiteJauneContenu { get; }

    /// <summary>
    /// The lambdas defer each resource lookup until rendering, after _resourceManager has been
    /// injected. A missing entry gives an empty string through ?? "".
    /// </summary>
    public M054_IncASHypoFin()
    {
        this.M054_titre = new LocalizedString(() => this._resourceManager["Commun_IncResAppSec-titre"] ?? "");
        this.M054_precision = new LocalizedString(() => this._resourceManager["M054_IncASHypoFin-precision"] ?? "");
        this.M054_soustitre = new LocalizedString(() => this._resourceManager["Commun-intervention"] ?? "");
        this.M054_zoneblanc = new LocalizedString(() => this._resourceManager["M054_IncASHypoFin-zoneblanc-contenu"] ?? "");
        this.M054_boiteJauneContenu = new LocalizedString(() => this._resourceManager["M054_IncASHypoFin-boitejaune"] ?? "");
    }
    #endregion

    // Rendu de la page
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The sequence numbers 0 to 26 must remain fixed and increasing across nested fragments so
        // the renderer can match elements between renders.
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "M054_IncASHypoFin // b69");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            titre.AddContent(3, (MarkupString)this.M054_titre.Localized);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", this.M054_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, this.M054_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(17, "ol");
                // The entry supplies only li items inside this ol, so its first item is numbered
                // 7. For example, two items show as 7 and 8.
                zone.AddAttribute(18, "start", "7");
                zone.AddContent(19, (MarkupString)this.M054_zoneblanc.Localized);
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");

            contenu.OpenComponent<BoiteJaune>(21);
            contenu.AddComponentParameter(22, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
            contenu.AddAttribute(23, "ChildContent", (RenderFragment)(boite =>
            {
                // The cast to MarkupString inserts the yellow box text as unescaped HTML, so
                // formatting tags in the resource are rendered.
                boite.AddContent(24, (MarkupString)this.M054_boiteJauneContenu.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(25, "\r\n    ");

            contenu.OpenComponent<EnAttendantSecours>(26);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    // Injections de services
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
    [Inject] IJSRuntime JSRuntime { get; set; }
    [Inject] DBContext _context { get; set; }
    /// <summary>
    /// This is the service behind all five LocalizedString lambdas, and it must be set before
    /// BuildRenderTree reads any Localized value.
    /// </summary>
    [Inject] ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] NavigationManager _navigationManager { get; set; }
}
