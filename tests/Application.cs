using System.Globalization;
using Bunit;
using LocalizationResourceManager.Maui;
using Microsoft.Maui.Storage;
using Microsoft.Extensions.DependencyInjection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Secourisme.Tests;

/// <summary>
/// Renders the app's components through the services that the start registers, in a data folder
/// of its own (preferences and database), in the language that the test names.
/// </summary>
public abstract class Application : BunitContext
{
    protected readonly string Dossier = Directory.CreateTempSubdirectory("secourisme-").FullName;

    protected Application(string langue = "fr-CA")
    {
        Preferences.FilePath = Path.Combine(Dossier, "preferences.json");
        Program.AjouterServices(Services);
        JSInterop.Mode = JSRuntimeMode.Loose;
        Langue = langue;
    }

    protected string Langue
    {
        set => Services.GetRequiredService<ILocalizationResourceManager>().CurrentCulture = new CultureInfo(value);
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        if (disposing) Directory.Delete(Dossier, true);
    }
}
