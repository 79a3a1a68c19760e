using Bunit;
using Secourisme.Components.Pages.Commun;

namespace Secourisme.Tests;

public class ArbreDecisionTests : Application
{
    [Fact]
    public void C001_Index_offre_ses_deux_reponses()
    {
        var page = Render<C001_Index>();

        var liens = page.FindAll(".nav-item a").Select(a => a.GetAttribute("href"));
        Assert.Equal(new[] { "C002_AppUrg", "C006_MedTrau" }, liens);
    }
}
