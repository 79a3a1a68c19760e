/*
 * Record holding a title, a NumProtoc string, MotCle and an Href. It sorts by ordinal,
 * case-sensitive comparison of MotCle only.
 */
namespace Secourisme.Components.Composants.Entites;

public class Protoc : IComparable<Protoc>
{
    public string Titre { get; set; }
    public string NumProtoc { get; set; }
    public string MotCle { get; set; }
    public string Href { get; set; }
    
    public int CompareTo(Protoc other)
    {
        if (other == null) return 1;
        return string.Compare(MotCle, other.MotCle, StringComparison.Ordinal);
    }
}
