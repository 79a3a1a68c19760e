/*
 * Tests of the search page. Chercher types the words, sends the form and gives the address
 * reached, which Ouvrir then renders as the results page; an empty or too short entry must only
 * raise its message.
 */
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Secourisme.Components.Pages.Hamburger;

namespace Secourisme.Tests;

public class RechercheTests : Application
{
    /// <summary>
    /// Restoring the language saves and applies fr-CA on a fresh folder, so the searches run
    /// against the French entries.
    /// </summary>
    public RechercheTests() => Program.RestaurerLangue(Services);

    /// <summary>Searches the words (none typed: null) on the search page; gives the page it leads to, or null.</summary>
    private string Chercher(string mots)
    {
        var page = Render<H002_Recherche>();
        if (mots is not null) page.Find("#rechContenu").Change(mots);
        page.Find("form").Submit();
        var adresse = new Uri(Services.GetRequiredService<NavigationManager>().Uri).AbsolutePath;
        // The test navigation starts at the root, so "/" means the form did not navigate;
        // unescaping gives back the accents and spaces of the link.
        return adresse == "/" ? null : Uri.UnescapeDataString(adresse);
    }

    [Fact]
    public void Un_mot_avec_accents_trouve_le_protocole_sous_protocoles()
    {
        var resultats = Ouvrir(Chercher("Brûlures"));

        Assert.Equal("Protocoles", resultats.Find("#element-p").TextContent);
        Assert.Equal("P150_Brul", resultats.Find("ul[aria-labelledby='element-p'] a").GetAttribute("href"));
        // The count and the term, which is shown in lower case, appear in the results heading.
        Assert.Contains("1 résultat pour « brûlures »", resultats.Find("#da-search").TextContent);
    }

    [Fact]
    public void Un_champ_vide_ou_trop_court_montre_son_message_sans_naviguer()
    {
        Assert.Null(Chercher(null));
        JSInterop.VerifyInvoke("ShowErreurRechercheRequis");
        // "ab" has too few letters, so the length message is raised.
        Assert.Null(Chercher("ab"));
        JSInterop.VerifyInvoke("ShowErreurRechercheLong");
    }

    [Fact]
    public void Un_mot_sans_resultat_le_dit()
    {
        var page = Ouvrir(Chercher("xyzzy"));

        Assert.Equal("Aucun résultat pour « xyzzy »", page.Find("#da-search").TextContent);
        // With no result, the heading says so and the results list is absent.
        Assert.Empty(page.FindAll("#searchResult"));
    }
}
