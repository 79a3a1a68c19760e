using System.Reflection;
using System.Text.RegularExpressions;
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
    private static readonly string[] PagesDeReference = { "ComposantsAIntegrerDansResx", "ConventionsARespecter", "Norroza", "TestProtocoles", "Demarrage" };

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

    private static IEnumerable<(string, RenderFragment)> Pages(string zone)
    {
        if (zone == "Composants")
            return Enum.GetValues<Modale.TypeModale>().Where(t => t != Modale.TypeModale.Base)
                .Select(t => (t.ToString(), (RenderFragment)(b => { b.OpenComponent<Modale>(0); b.AddComponentParameter(1, "Type", t); b.CloseComponent(); })));
        var types = typeof(Program).Assembly.GetTypes()
            .Where(t => $"{t.Namespace}.".StartsWith($"Secourisme.Components.{zone}.") && t.GetCustomAttributes<RouteAttribute>().Any() && !PagesDeReference.Contains(t.Name))
            .Append(zone == "Layout" ? typeof(NavMenu) : null).OfType<Type>();
        return types.Select(t => (t.Name, Page(t)));
    }

    /// <summary>The page with a value for each parameter of its shortest route.</summary>
    protected static RenderFragment Page(Type page) => b =>
    {
        b.OpenComponent(0, page);
        var gabarit = page.GetCustomAttributes<RouteAttribute>().Select(r => r.Template).OrderBy(r => r.Length).FirstOrDefault() ?? "";
        foreach (Match parametre in Regex.Matches(gabarit, @"\{(\w+)(:int)?\}"))
            b.AddComponentParameter(1, parametre.Groups[1].Value, parametre.Groups[2].Success ? 1 : "C001_Index");
        b.CloseComponent();
    };

    /// <summary>The titles, then the label of each link and button.</summary>
    private List<string> Textes(RenderFragment page)
    {
        var rendu = Render(page);
        return rendu.FindAll("h1, h2").Select(h => h.TextContent.Trim())
            .Concat(rendu.FindAll("a, button").Select(e => e.TextContent.Trim() is { Length: > 0 } t ? t
                : e.GetAttribute("aria-label") ?? e.QuerySelector("img")?.GetAttribute("alt")))
            .ToList();
    }
}
