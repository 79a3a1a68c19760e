using System.Resources;

namespace Secourisme.Resources.Languages;

/// <summary>
/// The app's texts: Textes.resx (French, neutral) and Textes.en.resx (English).
/// </summary>
public class Textes
{
    public static ResourceManager ResourceManager { get; } = new(typeof(Textes).FullName, typeof(Textes).Assembly);
}
