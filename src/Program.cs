// Stand-in for MAUI's start (MauiProgram and its BlazorWebView): MAUI can't be built here, so the
// same Blazor components run under ASP.NET Core's Blazor Server, interactive, without prerendering.
// It registers the app's services as MAUI's start would and serves wwwroot.
using System.Globalization;
using LocalizationResourceManager.Maui;
using Microsoft.Extensions.FileProviders;
using Microsoft.Maui.Storage;
using Secourisme.Components;
using Secourisme.Data;
using Secourisme.Resources.Languages;

var builder = WebApplication.CreateBuilder(args);
// Serves the framework's scripts (blazor.web.js) from the build output, as in development.
builder.WebHost.UseStaticWebAssets();
builder.Services.AddRazorComponents().AddInteractiveServerComponents();
Program.AjouterServices(builder.Services);

var app = builder.Build();
Program.RestaurerLangue(app.Services);

app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(Path.Combine(builder.Environment.ContentRootPath, "node_modules", "bootstrap", "dist")),
    RequestPath = "/lib/bootstrap",
});
app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();

app.Run();

public partial class Program
{
    /// <summary>The app's services; the database lies in the app's data folder, beside the preferences.</summary>
    public static void AjouterServices(IServiceCollection services)
    {
        services.AddLocalization();
        services.AddSingleton<ILocalizationResourceManager>(new LocalizationManager(Textes.ResourceManager));
        services.AddSingleton(new DBContext(Path.Combine(Path.GetDirectoryName(Preferences.FilePath), "Secourisme.db3")));
    }

    /// <summary>Restores the saved language; fr-CA is saved when none is saved yet.</summary>
    public static void RestaurerLangue(IServiceProvider services)
    {
        var culture = Preferences.Get("blazorCulture", null);
        if (culture is null)
        {
            culture = "fr-CA";
            Preferences.Default.Set("blazorCulture", culture);
        }
        services.GetRequiredService<ILocalizationResourceManager>().CurrentCulture = new CultureInfo(culture);
    }
}
