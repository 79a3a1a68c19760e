/*
 * Tests of the menu pages: the order of H001's protocol list, H004's pictogram dialogs, H009's
 * results read from its route, the dialog behind each secondary assessment link, and the display
 * of the reference pages.
 */
using Bunit;
using Secourisme.Components.Composants;
using Secourisme.Components.Composants.Enums;
using Secourisme.Components.Pages.Hamburger;

namespace Secourisme.Tests;

public class PagesDuMenuTests : Application
{
    [Fact]
    public void H001_liste_les_deux_appreciations_puis_les_protocoles_par_ordre_alphabetique()
    {
        // Only the code before the first underscore of each link is kept, so "P150_Brul" gives
        // "P150".
        var liens = Render<H001_Protocoles>().FindAll("ul a").Select(a => a.GetAttribute("href")!.Split('_')[0]);

        // After P011 and P012 the codes are not in numeric order, since the protocols follow the
        // alphabetical order of what the page lists.
        Assert.Equal(new[] { "P011", "P012", "P020", "P030", "P140", "P150", "P040", "P050", "P060", "P160", "P170", "P180", "P070",
            "P081", "P082", "P091", "P092", "P100", "P110", "P120", "P130", "P190", "P200" }, liens);
    }

    [Fact]
    public void H004_chaque_pictogramme_ouvre_la_modale_qui_le_nomme()
    {
        var page = Render<H004_Simdut>();
        var pictogrammes = page.FindAll("a[data-bs-target]");

        Assert.Equal(9, pictogrammes.Count);
        // The target "#id" followed by " h2" is a selector for the dialog's heading, which must
        // match the image's aria-label.
        Assert.All(pictogrammes, p => Assert.Equal(p.QuerySelector("img")!.GetAttribute("aria-label"),
            page.Find(p.GetAttribute("data-bs-target") + " h2").TextContent));
    }

    [Fact]
    public void H009_liste_les_entrees_de_sa_route()
    {
        // The route holds the search term, then entries "title,link" each ending in ';'; the empty
        // piece after the last ';' must not become a third entry.
        var page = Ouvrir("H009_Resultat/garrot/Installation d’un garrot,T004_InstGar;Brûlures,P150_Brul;");

        Assert.Equal(new[] { "T004_InstGar:Installation d’un garrot", "P150_Brul:Brûlures" },
            page.FindAll("ul a").Select(a => a.GetAttribute("href") + ":" + a.TextContent));
        Assert.StartsWith("2 ", page.Find("p").TextContent);
    }

    [Fact]
    public void Chaque_lien_d_appreciation_secondaire_ouvre_une_modale_qui_existe()
    {
        // The set holds the id of the first dialog each type renders, or null for a type that
        // renders none.
        var modales = Enum.GetValues<Modale.TypeModale>()
            .Select(t => Render<Modale>(p => p.Add(m => m.Type, t)).FindAll(".modal").Select(m => m.Id).FirstOrDefault())
            .ToHashSet();

        Assert.All(Enum.GetValues<TypeAppSec>(), type =>
        {
            var lien = Render<AppSec>(p => p.Add(a => a.Type, type)).Find("[data-bs-toggle=modal]");
            // TrimStart turns the "#id" selector back into the dialog's id.
            Assert.Contains(lien.GetAttribute("data-bs-target")!.TrimStart('#'), modales);
        });
    }

    [Theory]
    [InlineData("ComposantsAIntegrerDansResx")]
    [InlineData("ConventionsARespecter")]
    [InlineData("DemoComposantes")]
    [InlineData("testprotocoles")]
    public void Les_pages_de_reference_s_affichent(string lien)
    {
        // Find takes the first h1 or h3 in document order, which must hold text.
        Assert.NotEmpty(Ouvrir(lien).Find("h1, h3").TextContent.Trim());
    }
}
