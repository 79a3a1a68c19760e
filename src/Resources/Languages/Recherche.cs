namespace Secourisme.Resources.Languages;

/// <summary>
/// The search entries, read through IStringLocalizer&lt;Recherche&gt;: Recherche.resx (French,
/// neutral) and Recherche.en.resx (English).
/// </summary>
public class Recherche
{
}
