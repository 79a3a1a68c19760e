/*
 * Renders the localized page at /T006_UtilDea. It shows a title built from two localized strings,
 * then a content zone with a yellow box and one white zone. Texts are wrapped in LocalizedString
 * lambdas in the constructor and resolved through the injected resource manager each time
 * BuildRenderTree reads them.
 */
namespace Secourisme.Components.Pages.Technique;

using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;


[Route("/T006_UtilDea")]
public class T006_UtilDea : ComponentBase
{
    public LocalizedString T006_titre { get; }
    public LocalizedString T006_titre2 { get; }
    public LocalizedString T006_contenuBoiteJaune { get; }
    public LocalizedString T006_contenuZoneBlanc { get; }

    /// <summary>
    /// Only lambdas are built here, because _resourceManager is not assigned until after
    /// construction. A null lookup becomes an empty string.
    /// </summary>
    public T006_UtilDea()
    {
    	T006_titre = new LocalizedString(() => _resourceManager["T006_UtilDea-titre"] ?? "");
    	T006_titre2 = new LocalizedString(() => _resourceManager["T006_UtilDea-titre2"] ?? "");
    	T006_contenuBoiteJaune = new LocalizedString(() => _resourceManager["T006_UtilDea-contenuBoiteJaune"] ?? "");
    	T006_contenuZoneBlanc = new LocalizedString(() => _resourceManager["T006_UtilDea-contenuZoneBlanc"] ?? "");
    }

    /// <summary>
    /// Sequence numbers 0 to 16 are unique and must stay tied to their source position so that
    /// Blazor's diffing matches frames.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "T006_UtilDea");
        builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
        {
            // Both title strings are placed in the same TitrePage child content, separated by
            // whitespace. The MarkupString cast renders each resource value as raw HTML.
            titre.AddContent(3, (MarkupString)T006_titre.Localized);
            titre.AddMarkupContent(4, "\r\n        ");
            titre.AddContent(5, (MarkupString)T006_titre2.Localized);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(6, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(7);
        builder.AddAttribute(8, "ChildContent", new RenderFragment(contenu =>
        {
            contenu.OpenComponent<BoiteJaune>(9);
            contenu.AddComponentParameter(10, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
            contenu.AddAttribute(11, "ChildContent", new RenderFragment(boite =>
            {
                boite.AddContent(12, (MarkupString)T006_contenuBoiteJaune.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(13, "\r\n    ");
            contenu.OpenComponent<ZoneFondBlanc>(14);
            contenu.AddAttribute(15, "ChildContent", new RenderFragment(zone =>
            {
                zone.AddContent(16, (MarkupString)T006_contenuZoneBlanc.Localized);
            }));
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    [Inject] private Microsoft.Extensions.Localization.IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
    [Inject] private Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; }
    [Inject] private Secourisme.Data.DBContext _context { get; set; }
    /// <summary>
    /// This is read lazily by the LocalizedString lambdas created in the constructor.
    /// </summary>
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] private NavigationManager _navigationManager { get; set; }
}
