/*
 * Holds a single Contenu string, with no behaviour.
 */
namespace Secourisme.Components.Composants.Entites;

public class Rech
{
    public string Contenu { get; set; }

}
