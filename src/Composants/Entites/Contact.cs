/*
 * Contact record mapped to a SQLite table. The database assigns Id on insert, and contacts sort by
 * Nom without regard to letter case.
 */
using SQLite;

namespace Secourisme.Components.Composants.Entites;

public class Contact : IComparable<Contact>
{
    [PrimaryKey][AutoIncrement] public int Id { get; set; }
    public string Nom { get; set; }
    public string Numero { get; set; }

    public int CompareTo(Contact other)
    {
        if (other == null) return 1;
        // Both names are lowercased before the ordinal compare. So "alain" sorts before "Zoé",
        // whereas raw ordinal order would put 'Z' (0x5A) before 'a' (0x61).
        return string.Compare(Nom.ToLower(), other.Nom.ToLower(), StringComparison.Ordinal);
    }
}
