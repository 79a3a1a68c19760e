/*
 * Entry keyed by MotCle and tagged with a TypeAppSec category and an Href. It sorts by ordinal,
 * case-sensitive comparison of MotCle, and a null other sorts first.
 */
using Secourisme.Components.Composants.Enums;

namespace Secourisme.Components.Composants.Entites;

public class AppSecItem : IComparable<AppSecItem>
{
    public string MotCle { get; set; }
    public TypeAppSec Type { get; set; }
    public string Href { get; set; }
    
    public int CompareTo(AppSecItem other)
    {
        if (other == null) return 1;
        return string.Compare(MotCle, other.MotCle, StringComparison.Ordinal);
    }
}
