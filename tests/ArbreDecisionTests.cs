/*
 * Tests of the decision tree, with each page rendered by Application's Ouvrir, which picks the
 * route whose template matches a link. The index must offer its two answers in order. A
 * breadth-first walk from the index and the two list pages must open every linked page, find an
 * opener for each dialog, and reach every page of the tree. A route value must reach the page that
 * receives it.
 */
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
        // Assert.Equal compares the sequences item by item, so the two answers must also come in
        // this order.
        Assert.Equal(new[] { "C002_AppUrg", "C006_MedTrau" }, liens);
    }

    [Fact]
    public void Chaque_lien_depuis_l_index_et_les_listes_mene_a_une_page_qui_s_affiche_avec_ses_modales()
    {
        var vus = new HashSet<string>();
        // Each entry keeps the page its link was found on, so an error names where the broken link
        // came from; the three starting pages have no source.
        var aVoir = new Queue<(string Lien, string De)>([("C001_Index", ""), ("H001_Protocoles", ""), ("H005_Techniques", "")]);
        var erreurs = new List<string>();
        while (aVoir.TryDequeue(out var suivant))
        {
            // The set both stops a link found on several pages from being opened twice and serves
            // as the list of reached pages checked at the end.
            if (!vus.Add(suivant.Lien)) continue;
            try
            {
                var page = Ouvrir(suivant.Lien);
                // In-page anchors starting with '#' and links with a colon, which carry a scheme
                // rather than a relative route, are not followed.
                foreach (var lien in page.FindAll("a[href]").Select(a => a.GetAttribute("href")!))
                    if (!lien.StartsWith('#') && !lien.Contains(':')) aVoir.Enqueue((lien, suivant.Lien));
                // Each dialog on the page opens from a link or a button of the page.
                foreach (var modale in page.FindAll(".modal").Where(m => page.FindAll($"[data-bs-target='#{m.Id}']").Count == 0))
                    erreurs.Add($"{suivant.Lien}: rien n’ouvre {modale.Id}");
            }
            catch (Exception e)
            {
                // Errors are collected rather than thrown, so one run reports every broken link,
                // including those with no matching route, for which Ouvrir throws.
                erreurs.Add($"{suivant.De} -> {suivant.Lien}: {e.Message}");
            }
        }
        Assert.Empty(erreurs);
        // Every page of the tree is reached: medical, trauma, their techniques and the common pages.
        var arbre = Routes.Select(r => r.Page.Name).Where(n => System.Text.RegularExpressions.Regex.IsMatch(n, "^(M|TR|TRC|MT|TRT)[0-9]|^C00[1-6]"));
        // The tree pages are those named M, TR, TRC, MT or TRT followed by a digit, plus C001 to
        // C006. Each counts as reached when a visited link starts with its code and an underscore,
        // where TRC is read as TR, so a page TRC003_X needs a visited link starting with "TR003_".
        Assert.DoesNotContain(arbre, n => !vus.Any(v => v.StartsWith(n.Split('_')[0].Replace("TRC", "TR") + "_")));
    }

    /// <summary>
    /// Each link carries a value in its last segment, and the page must show exactly one sign of
    /// it: an ordered list starting at that step, or a link passing the value on.
    /// </summary>
    [Theory]
    [InlineData("M007_ConObstAduExpulseFin/7", "ol[start='7']")]
    [InlineData("M011_ConObsAduInconscientFin/9", "ol[start='9']")]
    [InlineData("M014_ConObstEnfExpulseFin/8", "ol[start='8']")]
    [InlineData("M018_ConObsEnfInconscientFin/9", "ol[start='9']")]
    [InlineData("M024_ConObsBbInconscientFin/12", "ol[start='12']")]
    [InlineData("M047_ConASAllergAnaphFin/6", "ol[start='6']")]
    [InlineData("MT002_ReanCardioResp/11", "a[href='MT005_ArrCarResBbInconsc/11']")]
    [InlineData("MT003_ArrCarResAduInconsc/11", "ol[start='11']")]
    [InlineData("MT004_ArrCarResEnfInconsc/12", "ol[start='12']")]
    [InlineData("MT005_ArrCarResBbInconsc/5", "ol[start='5']")]
    [InlineData("MT001_AdmNaloxone/M029_IncASIntoxOpioid", "a[href='M029_IncASIntoxOpioid']")]
    [InlineData("MT001_AdmNaloxone/M051_ConASIntoxOpioid", "a[href='M051_ConASIntoxOpioid']")]
    public void La_valeur_de_la_route_atteint_la_page(string lien, string attendu)
    {
        Assert.Single(Ouvrir(lien).FindAll(attendu));
    }
}
