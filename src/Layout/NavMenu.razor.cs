/*
 * Builds the app's fixed top bar and its full-screen menu. The bar holds a back button that defers
 * to the page script, the brand block, and a toggler that opens a Bootstrap offcanvas panel. The
 * panel lists a search entry, seven page links and a long-form language toggle. Menu labels are
 * LocalizedString objects created in the constructor and read during rendering, so they follow the
 * resource manager's current culture. A language change stores the culture, informs the page
 * script and reloads the current address in place.
 */
using System.Globalization;
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Microsoft.Maui.Storage;
using Secourisme.Components.Composants;
using Secourisme.Data;
using Secourisme.Resources.Languages;

namespace Secourisme.Components.Layout;

public class NavMenu : ComponentBase
{
    [Inject] Microsoft.Extensions.Localization.IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
    [Inject] IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] DBContext _context { get; set; } = default!;
    [Inject] ILocalizationResourceManager _resourceManager { get; set; } = default!;
    [Inject] private NavigationManager _navigationManager { get; set; } = default!;

    /// <summary>
    /// Each label wraps a lookup function rather than a fixed string; Localized runs the lookup
    /// each time it is read.
    /// </summary>
    public LocalizedString NavMenu_H001_Protocoles { get; }
    public LocalizedString NavMenu_H002_Recherche { get; }
    public LocalizedString NavMenu_H003_Sample { get; }
    public LocalizedString NavMenu_H004_Simdut { get; }
    public LocalizedString NavMenu_H005_Techniques { get; }
    public LocalizedString NavMenu_H006_Trousses { get; }
    public LocalizedString NavMenu_H007_AvisImp { get; }
    public LocalizedString NavMenu_H008_APropos { get; }

    public NavMenu()
    {
        // The lambdas capture only this, so the injected resource manager, which is set after
        // construction, is first used when BuildRenderTree reads a label. A lookup that yields
        // null shows as an empty string.
        NavMenu_H001_Protocoles  = new(() => _resourceManager["NavMenu-H001_Protocoles"] ?? "");
        NavMenu_H002_Recherche   = new(() => _resourceManager["NavMenu-H002_Recherche"] ?? "");
        NavMenu_H003_Sample      = new(() => _resourceManager["NavMenu-H003_Sample"] ?? "");
        NavMenu_H004_Simdut      = new(() => _resourceManager["NavMenu-H004_Simdut"] ?? "");
        NavMenu_H005_Techniques  = new(() => _resourceManager["NavMenu-H005_Techniques"] ?? "");
        NavMenu_H006_Trousses    = new(() => _resourceManager["NavMenu-H006_Trousses"] ?? "");
        NavMenu_H007_AvisImp     = new(() => _resourceManager["NavMenu-H007_AvisImp"] ?? "");
        NavMenu_H008_APropos     = new(() => _resourceManager["NavMenu-H008_APropos"] ?? "");
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "header");
        builder.OpenElement(1, "nav");
        builder.AddAttribute(2, "class", "navbar-dark fixed-top bg-dark border-bottom border-white border-1");

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "container px-3");
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "d-flex justify-content-between align-items-center");

        builder.OpenElement(7, "button");
        // The button carries the disabled attribute, so clicks reach NavPrecedent only once
        // something enables it.
        builder.AddAttribute(8, "disabled");
        builder.AddAttribute(9, "id", "btnPrecedent");
        builder.AddAttribute(10, "class", "transparent navbar-toggler d-inline-block py-1 app-bouton-retour");
        builder.AddAttribute(11, "aria-label", "Précédent");
        builder.AddAttribute(12, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NavPrecedent));
        builder.CloseElement();

        builder.AddMarkupContent(13,
            " <p class=\"navbar-brand d-flex text-uppercase fw-bold p-1 me-4 mb-0\" aria-label=\"Organisme Secourisme en milieu de travail\">" +
            "<img src=\"img/logo.svg\" height=\"35\" class=\"d-inline-block align-text-top me-2 bg-white\" alt=\"Organisme\"> " +
            "<span> Secourisme <span class=\"d-block fw-bold\">en milieu de travail</span></span></p> ");
        // data-bs-target points at the offcanvas div with id staticBackdrop rendered below;
        // Bootstrap opens it on click without any C# handler.
        builder.AddMarkupContent(14,
            "<button class=\"navbar-toggler p-0\" type=\"button\" data-bs-toggle=\"offcanvas\" data-bs-target=\"#staticBackdrop\" aria-expended=\"false\" aria-label=\"Ouvrir le menu\">" +
            "<span class=\"navbar-toggler-icon color-white fs-4\"></span></button>");

        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(15, "div");
        builder.AddAttribute(16, "class", "offcanvas offcanvas-top text-bg-dark h-100");
        builder.AddAttribute(17, "id", "staticBackdrop");
        // The close button gets the id navbar-toggler so the panel body's inline handler can find
        // it.
        builder.AddMarkupContent(18,
            "<div class=\"offcanvas-header p-0 container d-flex align-items-center pe-4\">" +
            "<button id=\"navbar-toggler\" type=\"button\" class=\"btn-close align-items-end rounded-0 text-white app-fs-4\" data-bs-dismiss=\"offcanvas\" aria-label=\"Fermer le menu\"></button></div> ");

        builder.OpenElement(19, "div");
        builder.AddAttribute(20, "class", "offcanvas-body p-0");
        // A plain string onclick becomes an inline DOM handler, not a Blazor event: any click
        // inside the panel, such as on a link, clicks the close button and hides the panel.
        builder.AddAttribute(21, "onclick", "document.querySelector('#navbar-toggler').click()");

        builder.OpenElement(22, "ul");
        builder.AddAttribute(23, "class", "nav flex-column text-center");
        builder.AddMarkupContent(24,
            "<li class=\"nav-item mb-4 d-none\"><a class=\"nav-link d-inline-block text-warning app-fs-3\" href=\"InventairePages\">Inventaire des pages</a></li> ");

        builder.OpenElement(25, "li");
        builder.AddAttribute(26, "class", "nav-item my-1 border-top border-bottom mb-4");
        builder.OpenElement(27, "a");
        // This entry has no href; NavRecherche navigates with forceLoad, giving a full page load
        // of H002_Recherche instead of client-side routing.
        builder.AddAttribute(28, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NavRecherche));
        builder.AddAttribute(29, "class", "nav-link d-inline-block app-fs-3 app-icone-loupe-blanc");
        builder.AddContent(30, NavMenu_H002_Recherche.Localized);
        builder.CloseElement();
        builder.CloseElement();

        // The Href values are relative and resolve against the app's base address; H002_Recherche
        // is left out because the search entry above covers it.
        var liens = new (string Href, LocalizedString Texte)[]
        {
            ("H001_Protocoles", NavMenu_H001_Protocoles),
            ("H003_Sample", NavMenu_H003_Sample),
            ("H004_Simdut", NavMenu_H004_Simdut),
            ("H005_Techniques", NavMenu_H005_Techniques),
            ("H006_Trousses", NavMenu_H006_Trousses),
            ("H007_AvisImp", NavMenu_H007_AvisImp),
            ("H008_APropos", NavMenu_H008_APropos),
        };

        // Every iteration reuses sequence numbers 31 to 36, as Blazor expects for a loop body;
        // with no keys, items are matched by position when diffed.
        foreach (var lien in liens)
        {
            builder.OpenElement(31, "li");
            builder.AddAttribute(32, "class", "nav-item my-1");
            builder.OpenElement(33, "a");
            builder.AddAttribute(34, "class", "nav-link d-inline-block app-fs-3");
            builder.AddAttribute(35, "href", lien.Href);
            builder.AddContent(36, lien.Texte.Localized);
            builder.CloseElement();
            builder.CloseElement();
        }

        builder.OpenElement(37, "li");
        builder.AddAttribute(38, "class", "nav-item mt-4");
        builder.OpenComponent<ToggleLang>(39);
        builder.AddComponentParameter(40, "Version", ToggleLang.TypeToggleLang.Longue);
        builder.AddComponentParameter(41, "Culture", CultureInfo.DefaultThreadCurrentUICulture);
        builder.AddComponentParameter(42, "AfterUpdate", EventCallback.Factory.Create<CultureInfo>(this, AfterLangUpdate));
        builder.AddComponentParameter(43, "CssClass", "py-2 px-3 btn-outline-light");
        builder.CloseComponent();
        builder.CloseElement();

        // Closes, in order, the ul, the offcanvas body, the offcanvas panel, the nav and the
        // header; the two bar divs were closed earlier.
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    private async void AfterLangUpdate(CultureInfo culture)
    {
        _resourceManager.CurrentCulture = culture;
        Preferences.Default.Set("blazorCulture", culture.Name);
        await JSRuntime.InvokeVoidAsync("setLocalLang", culture.Name);
        // replace: true swaps the current history entry for the reloaded page, so going back does
        // not land on the same page in the old language.
        _navigationManager.NavigateTo(_navigationManager.Uri, forceLoad: true, replace: true);
    }

    private async void NavPrecedent()
    {
        // Going back is left entirely to the page script's retournerPagePrecedente function;
        // nothing is checked on the C# side.
        await JSRuntime.InvokeVoidAsync("retournerPagePrecedente");
    }

    private async void NavRecherche()
    {
        _navigationManager.NavigateTo("H002_Recherche", forceLoad: true);
    }
}
