using System.Globalization;
using System.Reflection;
using Microsoft.AspNetCore.Components;
using Bunit;
using LocalizationResourceManager.Maui;
using Microsoft.Maui.Storage;
using Microsoft.Extensions.DependencyInjection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Secourisme.Tests;

/// <summary>
/// Renders the app's components through the services that the start registers, in a data folder
/// of its own (preferences and database), in French until the test names another language.
/// </summary>
public abstract class Application : BunitContext
{
    protected readonly string Dossier = Directory.CreateTempSubdirectory("secourisme-").FullName;

    protected Application()
    {
        Preferences.FilePath = Path.Combine(Dossier, "preferences.json");
        Program.AjouterServices(Services);
        JSInterop.Mode = JSRuntimeMode.Loose;
        Langue = "fr-CA";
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

    protected static readonly (Type Page, string[] Segments)[] Routes = typeof(Program).Assembly.GetTypes()
        .SelectMany(t => t.GetCustomAttributes<RouteAttribute>().Select(r => (t, r.Template.Trim('/').Split('/'))))
        .ToArray();

    /// <summary>Renders the page that the router would give for a link, with its route values.</summary>
    protected IRenderedComponent<IComponent> Ouvrir(string lien)
    {
        var segments = lien.Trim('/').Split('/');
        var (page, gabarit) = Routes.FirstOrDefault(r => r.Segments.Length == segments.Length
            && r.Segments.Zip(segments).All(s => s.First.StartsWith('{') ? !s.First.EndsWith(":int}") || int.TryParse(s.Second, out _) : s.First == s.Second));
        if (page is null) throw new InvalidOperationException("aucune page à cette adresse");
        return Render<IComponent>(b =>
        {
            b.OpenComponent(0, page);
            foreach (var (modele, valeur) in gabarit.Zip(segments).Where(s => s.First.StartsWith('{')))
                b.AddComponentParameter(1, modele.Trim('{', '}').Split(':')[0], modele.EndsWith(":int}") ? int.Parse(valeur) : Uri.UnescapeDataString(valeur));
            b.CloseComponent();
        });
    }
}
