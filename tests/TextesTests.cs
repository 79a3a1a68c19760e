using Bunit;
using Microsoft.AspNetCore.Components;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;

namespace Secourisme.Tests;

/// <summary>
/// Renders each routable page of an area (each dialog for the components) in French, then in
/// English, through the real texts.
/// </summary>
public class TextesTests : Application
{
    // Reference pages whose texts are written in the code, in one language.
    private static readonly string[] PagesDeReference = { "ComposantsAIntegrerDansResx", "ConventionsARespecter", "DemoComposantes", "TestProtocoles", "Demarrage" };

    public static TheoryData<string> Zones => new() { "Composants", "Layout", "Pages.Commun", "Pages.Hamburger", "Pages.Medical", "Pages.Traumatique", "Pages.Protocole", "Pages.Technique" };

    [Theory]
    [MemberData(nameof(Zones))]
    public void Chaque_page_a_ses_titres_et_ses_libelles_dans_les_deux_langues(string zone)
    {
        var pages = Pages(zone).ToList();
        Assert.NotEmpty(pages);

        foreach (var (nom, page) in pages)
        {
            Langue = "fr-CA";
            var francais = Textes(page);
            Langue = "en-CA";
            var anglais = Textes(page);

            Assert.All(francais.Concat(anglais), texte => Assert.False(string.IsNullOrWhiteSpace(texte), $"{nom}: texte vide"));
            Assert.False(francais.SequenceEqual(anglais), $"{nom}: mêmes textes en français et en anglais");
        }
    }

    private IEnumerable<(string, Func<IRenderedComponent<IComponent>>)> Pages(string zone)
    {
        if (zone == "Composants")
            return Enum.GetValues<Modale.TypeModale>().Where(t => t != Modale.TypeModale.Base)
                .Select(t => (t.ToString(), (Func<IRenderedComponent<IComponent>>)(() => Render<IComponent>(b => { b.OpenComponent<Modale>(0); b.AddComponentParameter(1, "Type", t); b.CloseComponent(); }))));
        if (zone == "Layout")
            return new[] { ("NavMenu", (Func<IRenderedComponent<IComponent>>)(() => Render<IComponent>(b => { b.OpenComponent<NavMenu>(0); b.CloseComponent(); }))) };
        // Each routable page, opened by its shortest route with a value for each parameter.
        return Routes.Where(r => $"{r.Page.Namespace}.".StartsWith($"Secourisme.Components.{zone}.") && !PagesDeReference.Contains(r.Page.Name))
            .GroupBy(r => r.Page, r => string.Join('/', r.Segments.Select(s => !s.StartsWith('{') ? s : s.EndsWith(":int}") ? "1" : "C001_Index")))
            .Select(g => (g.Key.Name, (Func<IRenderedComponent<IComponent>>)(() => Ouvrir(g.OrderBy(l => l.Length).First()))));
    }

    /// <summary>The titles, then the label of each link and button.</summary>
    private static List<string> Textes(Func<IRenderedComponent<IComponent>> page)
    {
        var rendu = page();
        return rendu.FindAll("h1, h2").Select(h => h.TextContent.Trim())
            .Concat(rendu.FindAll("a, button").Select(e => e.TextContent.Trim() is { Length: > 0 } t ? t
                : e.GetAttribute("aria-label") ?? e.QuerySelector("img")?.GetAttribute("alt")))
            .ToList();
    }
}
