// Stand-in for MAUI Essentials' AppInfo (the package throws on plain net10.0): the version is the
// informational version of the app's entry assembly.
using System.Reflection;

namespace Microsoft.Maui.ApplicationModel;

public interface IAppInfo
{
    string VersionString { get; }
}

public static class AppInfo
{
    public static IAppInfo Current { get; } = new EntryAssemblyInfo();

    private sealed class EntryAssemblyInfo : IAppInfo
    {
        public string VersionString => Assembly.GetEntryAssembly()?.GetName().Version?.ToString(3) ?? "";
    }
}
