/*
 * Pairs a Titre with a Lien and sorts by ordinal, case-sensitive comparison of Titre, with a null
 * other sorting first.
 */
namespace Secourisme.Components.Composants.Entites;

public class Tech : IComparable<Tech>
{
    public string Titre { get; set; }
    public string Lien { get; set; }
    
    public int CompareTo(Tech other)
    {
        if (other == null) return 1;
        return string.Compare(Titre, other.Titre, StringComparison.Ordinal);
    }
}
