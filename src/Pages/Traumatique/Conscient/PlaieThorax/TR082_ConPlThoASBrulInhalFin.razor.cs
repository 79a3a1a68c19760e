/*
 * Renders one fixed instruction page at the route below. It shows a TitrePage heading, then inside
 * ZoneContenu a Crochet-type Precision, a BoiteJaune with title and body, an h2 subtitle, a
 * ZoneFondBlanc ordered list starting at 8, and EnAttendantSecours. Six LocalizedString wrappers
 * built in the constructor supply the text. Each one calls the injected resource manager only when
 * .Localized is read during rendering, so the strings follow the current culture on every render.
 */
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using TitrePage = Secourisme.Components.Layout.TitrePage;

namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax;

[Route("/TR082_ConPlThoASBrulInhalFin")]
public class TR082_ConPlThoASBrulInhalFin : ComponentBase
{
    public LocalizedString TR082_titre { get; }
    public LocalizedString TR082_precision { get; }
    public LocalizedString TR082_boiteJauneTitre { get; }
    public LocalizedString TR082_boiteJaune1Contenu { get; }
    public LocalizedString TR082_soustitre { get; }
    public LocalizedString TR082_fondBlancContenu { get; }
    
    public TR082_ConPlThoASBrulInhalFin()
    {
        // The lambda captures the instance, so _resourceManager is read at call time, after
        // injection, not while the constructor runs. A missing value renders as an empty string.
        TR082_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        TR082_precision = new LocalizedString(() => _resourceManager["TR082_ConPlThoASBrulInhalFin-precision"] ?? "");
        TR082_boiteJauneTitre = new LocalizedString(() => _resourceManager["Commun-BrulInhalFin-boitejaune-titre"] ?? "");
        TR082_boiteJaune1Contenu = new LocalizedString(() => _resourceManager["Commun-BrulInhalFin-boitejaune-contenu"] ?? "");
        TR082_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR082_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun-BrulInhalFin-fondblanc-contenu"] ?? "");
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        // The page name is a fixed literal shared by all languages.
        builder.AddComponentParameter(1, "nomPage", "TR082_ConPlThoASBrulInhalFin // b91");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, (MarkupString)TR082_titre.Localized)));
        builder.CloseComponent();
        // The whitespace text here differs from the other pages only in indentation. It adds no
        // visible content.
        builder.AddMarkupContent(4, "\r\n\r\n    ");
        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR082_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n        ");

            contenu.OpenComponent<BoiteJaune>(11);
            // BoiteJaune receives its title as a plain parameter string, while its body arrives
            // below as a MarkupString fragment, so only the body's HTML tags are interpreted.
            contenu.AddComponentParameter(12, "Type", BoiteJaune.TypeBoiteJaune.H2);
            contenu.AddComponentParameter(13, "Titre", TR082_boiteJauneTitre.Localized);
            // The body fragment runs when BoiteJaune renders its child content, so its resource
            // lookup happens at that moment.
            contenu.AddAttribute(14, "ChildContent", (RenderFragment)(boite => boite.AddContent(15, (MarkupString)TR082_boiteJaune1Contenu.Localized)));
            contenu.CloseComponent();
            contenu.AddMarkupContent(16, "\r\n\r\n        ");

            contenu.OpenElement(17, "h2");
            contenu.AddAttribute(18, "class", "app-fs-4");
            contenu.AddContent(19, (MarkupString)TR082_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(20, "\r\n\r\n        ");

            contenu.OpenComponent<ZoneFondBlanc>(21);
            contenu.AddAttribute(22, "ChildContent", (RenderFragment)(fondBlanc =>
            {
                fondBlanc.OpenElement(23, "ol");
                // With start set to 8, the first li in the resource markup is numbered 8. The
                // markup must provide the items, because only the ol element is created here.
                fondBlanc.AddAttribute(24, "start", "8");
                fondBlanc.AddContent(25, (MarkupString)TR082_fondBlancContenu.Localized);
                fondBlanc.CloseElement();
            }));
            contenu.CloseComponent();
            // Only a whitespace text node separates the list from the last component.
            contenu.AddMarkupContent(26, "\r\n\r\n\r\n        ");

            // EnAttendantSecours takes no parameters and is the last child of the content area.
            contenu.OpenComponent<EnAttendantSecours>(27);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    #region {} - dependency injection - {}
    
    [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
    [Inject] IJSRuntime JSRuntime { get; set; }
    [Inject] private DBContext _context { get; set; }
    [Inject] ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] NavigationManager _navigationManager { get; set; }
    #endregion
}
