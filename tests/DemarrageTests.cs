/*
 * Tests of the start. Demarrage sends the user to the notice until consent is given, then to the
 * index; resetting from H007_AvisImp sends the user back to the notice. The language chosen on the
 * index is saved and brought back by RestaurerLangue.
 */
using System.Globalization;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Storage;
using Secourisme.Components.Pages;
using Secourisme.Components.Pages.Commun;
using Secourisme.Components.Pages.Hamburger;

namespace Secourisme.Tests;

public class DemarrageTests : Application
{
    /// <summary>
    /// Each call renders Demarrage again, so it reads the consent as it stands now, and gives only
    /// the path of the address it navigated to.
    /// </summary>
    private string PageDeDemarrage()
    {
        Render<Demarrage>();
        return new Uri(Services.GetRequiredService<NavigationManager>().Uri).AbsolutePath;
    }

    [Fact]
    public void Le_consentement_mene_de_l_avis_a_l_index_et_la_remise_a_zero_y_ramene()
    {
        Assert.Equal("/C000_Ouverture", PageDeDemarrage());

        var avis = Render<C000_Ouverture>();
        Assert.True(avis.Find("#btnConditions").HasAttribute("disabled"));
        avis.Find("#checkboxConditions").Click();
        JSInterop.VerifyInvoke("checkboxConditionsActiverBtn");
        // After the form is sent, Demarrage leads to the index, so the consent has been kept where
        // Demarrage reads it.
        avis.Find("form").Submit();
        JSInterop.VerifyInvoke("naviguerOuverture");
        Assert.Equal("/C001_Index", PageDeDemarrage());

        Render<H007_AvisImp>().Find("#btnConditions").Click();
        // The count is two: one call after consent, one after the reset.
        JSInterop.VerifyInvoke("naviguerOuverture", 2);
        Assert.Equal("/C000_Ouverture", PageDeDemarrage());
    }

    [Fact]
    public void La_langue_choisie_est_gardee_au_redemarrage()
    {
        // On a fresh folder no language is saved yet, so fr-CA is saved and applied.
        Program.RestaurerLangue(Services);
        Assert.Equal("fr-CA", Preferences.Get("blazorCulture", null));
        var index = Render<C001_Index>();
        var titreFrancais = index.Find("h1").TextContent;

        index.Find(".app-lang button").Click();

        Assert.Equal("en-CA", JSInterop.VerifyInvoke("setLocalLang").Arguments.Single());
        // Setting French back changes only the current culture, so the later check on en-CA shows
        // that the English choice was read from the saved preferences.
        Langue = "fr-CA";
        Program.RestaurerLangue(Services);
        Assert.Equal("en-CA", CultureInfo.DefaultThreadCurrentUICulture.Name);
        Assert.NotEqual(titreFrancais, Render<C001_Index>().Find("h1").TextContent);
    }
}
