/*
 * Tests of the contacts page C005_Urg over the DBContext the start registers. Each test instance
 * has a temporary folder of its own, so the database starts empty. Contacts are typed into the add
 * dialog through Saisir, and each test checks the rendered list, the rows read back from the
 * database and the script calls the page makes.
 */
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using Secourisme.Components.Composants.Entites;
using Secourisme.Components.Pages.Commun;
using Secourisme.Data;

namespace Secourisme.Tests;

public class ContactsTests : Application
{
    /// <summary>
    /// Result blocks until the read ends; the table is created if missing, so an empty database
    /// gives an empty list rather than an error.
    /// </summary>
    private List<Contact> Enregistres() => Services.GetRequiredService<DBContext>().GetAllAsync<Contact>().Result;

    /// <summary>The page once its contacts are loaded.</summary>
    private IRenderedComponent<C005_Urg> Page()
    {
        var page = Render<C005_Urg>();
        // The six items of #contacts do not change when a contact is added, since added contacts
        // show under #contactsAjoutes; waiting for them lets the page finish loading before the
        // test types.
        page.WaitForAssertion(() => Assert.Equal(6, page.FindAll("#contacts li").Count));
        return page;
    }

    /// <summary>
    /// Change sets each field as the browser's change event would, then the dialog's submit button
    /// saves or refuses the entry.
    /// </summary>
    private static void Saisir(IRenderedComponent<C005_Urg> page, string nom, string numero)
    {
        page.Find("#m-nom").Change(nom);
        page.Find("#m-numero").Change(numero);
        page.Find("#modaleAjout button[type=submit]").Click();
    }

    [Fact]
    public void Un_contact_valide_est_garde_liste_au_redemarrage_puis_supprime()
    {
        var page = Page();
        Saisir(page, "Marie", "514 555-1234");
        page.WaitForAssertion(() => Assert.Contains("514 555-1234", page.Find("#contactsAjoutes").TextContent));
        // Assert.Single fails unless exactly one row was saved.
        Assert.Equal("514 555-1234", Assert.Single(Enregistres()).Numero);
        JSInterop.VerifyInvoke("FermerModalContact");

        // Rendering the page again over the same database file stands for a restart: the contact
        // can only come from the database.
        var apresRedemarrage = Page();
        apresRedemarrage.WaitForAssertion(() => Assert.Contains("Marie", apresRedemarrage.Find("#contactsAjoutes").TextContent));
        apresRedemarrage.Find("#contactsAjoutes .app-btn-supprimer").Click();

        // After the last contact is deleted, the whole #contactsAjoutes element goes away, not
        // just its items.
        apresRedemarrage.WaitForAssertion(() => Assert.Empty(apresRedemarrage.FindAll("#contactsAjoutes")));
        Assert.Empty(Enregistres());
        JSInterop.VerifyInvoke("DonnerFocusBoutonAjoutContact");
    }

    [Fact]
    public void Un_numero_vide_ou_invalide_n_est_pas_garde_et_montre_son_message()
    {
        var page = Page();
        Saisir(page, "Paul", "");
        page.WaitForAssertion(() => JSInterop.VerifyInvoke("AfficherMessageNumeroRequis"));
        // Each bad number raises its own message: an empty one, then one with too few digits.
        Saisir(page, "Paul", "12-34");
        page.WaitForAssertion(() => JSInterop.VerifyInvoke("AfficherMessageNumeroInvalide"));

        Assert.Empty(Enregistres());
        Assert.Empty(page.FindAll("#contactsAjoutes"));
    }

    [Fact]
    public void Annuler_vide_le_formulaire_et_le_contact_suivant_est_garde()
    {
        var page = Page();
        Saisir(page, "Paul", "abc");
        // As in the browser, the script answers after the click has been handled.
        var script = JSInterop.SetupVoid("MakeContactsAssertive", "false");
        page.Find("#modaleAjout .btnCancel").Click();
        script.SetVoidResult();
        // An empty field may render with no value attribute, so a missing attribute counts as
        // empty.
        page.WaitForAssertion(() => Assert.Equal("", page.Find("#m-numero").GetAttribute("value") ?? ""));

        Saisir(page, "Julie", "418-555-0000");
        page.WaitForAssertion(() => Assert.Contains("Julie", page.Find("#contactsAjoutes").TextContent));
        Assert.Equal("Julie", Assert.Single(Enregistres()).Nom);
    }
}
