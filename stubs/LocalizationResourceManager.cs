// Stand-in for the LocalizationResourceManager.Maui package, which is not served here: only the
// members the app calls. Texts come from the app's .resx resources in CurrentCulture.
using System.Globalization;
using System.Resources;

namespace LocalizationResourceManager.Maui;

public interface ILocalizationResourceManager
{
    string this[string text] { get; }

    CultureInfo CurrentCulture { get; set; }
}

/// <summary>A text read again each time Localized is read, so it follows the current culture.</summary>
public class LocalizedString
{
    private readonly Func<string> generator;

    public LocalizedString(Func<string> generator) => this.generator = generator;

    public string Localized => generator();
}

/// <summary>The manager the start registers: reads one ResourceManager in CurrentCulture.</summary>
public class LocalizationManager : ILocalizationResourceManager
{
    private readonly ResourceManager resources;

    public LocalizationManager(ResourceManager resources) => this.resources = resources;

    /// <summary>A missing key gives null.</summary>
    public string this[string text] => resources.GetString(text, CurrentCulture);

    /// <summary>Setting it also sets the current and default-thread UI cultures.</summary>
    public CultureInfo CurrentCulture
    {
        get => CultureInfo.DefaultThreadCurrentUICulture ?? CultureInfo.CurrentUICulture;
        set
        {
            CultureInfo.DefaultThreadCurrentUICulture = value;
            CultureInfo.DefaultThreadCurrentCulture = value;
            CultureInfo.CurrentUICulture = value;
            CultureInfo.CurrentCulture = value;
        }
    }
}
