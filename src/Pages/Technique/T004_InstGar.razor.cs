/*
 * Renders the localized page at /T004_InstGar. It shows a title made of two localized strings,
 * then a content zone with a yellow box and one white zone. Each text is wrapped in a
 * LocalizedString lambda in the constructor and looked up through the injected resource manager
 * each time BuildRenderTree reads it.
 */
namespace Secourisme.Components.Pages.Technique;

using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;


[Route("/T004_InstGar")]
public class T004_InstGar : ComponentBase
{
    public LocalizedString T004_titre { get; }
    public LocalizedString T004_titre2 { get; }
    public LocalizedString T004_contenuBoiteJaune { get; }
    public LocalizedString T004_contenuZoneBlanc { get; }

    /// <summary>
    /// Only lambdas are created here. _resourceManager stays unset until injection, so calling
    /// Localized in the constructor would fail. A null lookup falls back to an empty string.
    /// </summary>
    public T004_InstGar()
    {
    	T004_titre = new LocalizedString(() => _resourceManager["T004_InstGar-titre"] ?? "");
    	T004_titre2 = new LocalizedString(() => _resourceManager["T004_InstGar-titre2"] ?? "");
    	T004_contenuBoiteJaune = new LocalizedString(() => _resourceManager["T004_InstGar-contenuBoiteJaune"] ?? "");
    	T004_contenuZoneBlanc = new LocalizedString(() => _resourceManager["T004_InstGar-contenuZoneBlanc"] ?? "");
    }

    /// <summary>
    /// Sequence numbers 0 to 16 must stay unique and fixed to their source position so that
    /// Blazor's diffing matches frames correctly.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "T004_InstGar");
        builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
        {
            // Both title strings go into the same TitrePage child content, separated by literal
            // whitespace. Each is cast to MarkupString, so its resource text is inserted as raw
            // HTML.
            titre.AddContent(3, (MarkupString)T004_titre.Localized);
            titre.AddMarkupContent(4, "\r\n        ");
            titre.AddContent(5, (MarkupString)T004_titre2.Localized);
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
                boite.AddContent(12, (MarkupString)T004_contenuBoiteJaune.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(13, "\r\n    ");
            contenu.OpenComponent<ZoneFondBlanc>(14);
            contenu.AddAttribute(15, "ChildContent", new RenderFragment(zone =>
            {
                zone.AddContent(16, (MarkupString)T004_contenuZoneBlanc.Localized);
            }));
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    [Inject] private Microsoft.Extensions.Localization.IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
    [Inject] private Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; }
    [Inject] private Secourisme.Data.DBContext _context { get; set; }
    /// <summary>
    /// This is the service the constructor's lambdas query at render time.
    /// </summary>
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] private NavigationManager _navigationManager { get; set; }
}
