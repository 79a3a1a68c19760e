/*
 * Plain data holder pairing a Nom string with a Numero string, with no behaviour.
 */
namespace Secourisme.Components.Composants.Entites;

public class AncienContact
{
    public string Nom { get; set; }
    public string Numero { get; set; }
}
