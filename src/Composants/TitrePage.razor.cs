/*
 * Renders a page heading block: a white band holding a container with a compact language toggle,
 * an h1 showing the caller's ChildContent, and a hidden span carrying nomPage. When the toggle
 * reports a new culture, AfterLangUpdate gives it to the resource manager, saves its name in app
 * preferences, tells the page script, then reloads the current address so the page is rebuilt in
 * the new language.
 */
using System.Globalization;
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Microsoft.Maui.Storage;
using Secourisme.Components.Composants;
using Secourisme.Data;
using Secourisme.Resources.Languages;

namespace Secourisme.Components.Layout;

public class TitrePage : ComponentBase
{
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
    [Inject] IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] DBContext _context { get; set; } = default!;
    [Inject] ILocalizationResourceManager _resourceManager { get; set; } = default!;
    [Inject] NavigationManager _navigationManager { get; set; } = default!;

    [Parameter]
    public string? nomPage { get; set; }

    [Parameter]
    public RenderFragment ChildContent { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "bg-white");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "container p-3");

        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "app-lang");
        builder.OpenComponent<ToggleLang>(6);
        builder.AddComponentParameter(7, "Version", ToggleLang.TypeToggleLang.Courte);
        builder.AddComponentParameter(8, "Culture", CultureInfo.DefaultThreadCurrentUICulture);
        builder.AddComponentParameter(9, "AfterUpdate", EventCallback.Factory.Create<CultureInfo>(this, AfterLangUpdate));
        builder.AddComponentParameter(10, "CssClass", "btn-success");
        builder.CloseComponent();
        builder.CloseElement();

        builder.AddMarkupContent(11, " ");
        builder.OpenElement(12, "h1");
        builder.AddAttribute(13, "class", "fw-bold app-fs-2");
        builder.AddContent(14, ChildContent);
        builder.CloseElement();

        builder.AddMarkupContent(15, " ");
        builder.OpenElement(16, "span");
        // Bootstrap's d-none keeps the page name in the DOM without displaying it.
        builder.AddAttribute(17, "class", "app-nom-page-interne d-none");
        builder.AddContent(18, nomPage);
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
    }

    private async void AfterLangUpdate(CultureInfo culture)
    {
        // The culture name is saved under the blazorCulture preference key (for example "fr-CA")
        // and passed to the setLocalLang script function. The forced reload comes last so the page
        // is rebuilt only after both are set.
        _resourceManager.CurrentCulture = culture;
        Preferences.Default.Set("blazorCulture", culture.Name);
        await JSRuntime.InvokeVoidAsync("setLocalLang", culture.Name);
        _navigationManager.NavigateTo(_navigationManager.Uri, forceLoad: true);
    }
}
