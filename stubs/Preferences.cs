// Stand-in for MAUI Essentials' Preferences (the package throws on plain net10.0): string values
// kept in a small file in the app's data folder, so that a choice survives a restart.
using System.Text.Json;

namespace Microsoft.Maui.Storage;

public interface IPreferences
{
    void Set(string key, string value);
}

public static class Preferences
{
    /// <summary>The file that holds the values; the start or a test may point it elsewhere.</summary>
    public static string FilePath { get; set; } = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Secourisme", "preferences.json");

    public static IPreferences Default { get; } = new FilePreferences();

    public static string Get(string key, string defaultValue)
    {
        lock (Default)
        {
            return Read().TryGetValue(key, out var value) ? value : defaultValue;
        }
    }

    private static Dictionary<string, string> Read() => File.Exists(FilePath)
        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
        : new Dictionary<string, string>();

    private sealed class FilePreferences : IPreferences
    {
        public void Set(string key, string value)
        {
            lock (this)
            {
                var values = Read();
                values[key] = value;
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
            }
        }
    }
}
