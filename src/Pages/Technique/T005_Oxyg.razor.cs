/*
 * Renders the localized page at /T005_Oxyg. It shows a title, then a content zone with a yellow
 * box, three precision notices chosen only by type, a heading, an accordion and a white zone. The
 * constructor wraps each resource key in a LocalizedString lambda, which reads the injected
 * resource manager only when BuildRenderTree reads Localized. The page title text appears twice:
 * once in TitrePage and again as the h2 heading.
 */
namespace Secourisme.Components.Pages.Technique;

using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;


[Route("/T005_Oxyg")]
public class T005_Oxyg : ComponentBase
{
    public LocalizedString T005_titre { get; }
    public LocalizedString T005_contenuBoiteJaune { get; }
    public LocalizedString T005_titreAccordeon { get; }
    public LocalizedString T005_contenuAccordeon { get; }
    public LocalizedString T005_contenuZoneBlanc { get; }

    /// <summary>
    /// The lookups are deferred into lambdas because _resourceManager is injected after
    /// construction. A null result falls back to an empty string.
    /// </summary>
    public T005_Oxyg()
    {
    	T005_titre = new LocalizedString(() => _resourceManager["T005_Oxyg-titre"] ?? "");
    	T005_contenuBoiteJaune = new LocalizedString(() => _resourceManager["T005_Oxyg-contenuBoiteJaune"] ?? "");
    	T005_titreAccordeon = new LocalizedString(() => _resourceManager["T005_Oxyg-titreAccordeon"] ?? "");
    	T005_contenuAccordeon = new LocalizedString(() => _resourceManager["T005_Oxyg-contenuAccordeon"] ?? "");
    	T005_contenuZoneBlanc = new LocalizedString(() => _resourceManager["T005_Oxyg-contenuZoneBlanc"] ?? "");
    }

    /// <summary>
    /// Sequence numbers 0 to 34 are unique across the method, including inside nested fragments.
    /// Blazor's diffing relies on each number staying fixed to its source position, so new frames
    /// need fresh numbers.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "T005_Oxyg");
        builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
        {
            // MarkupString inserts the resource text as raw HTML, without encoding.
            titre.AddContent(3, (MarkupString)T005_titre.Localized);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", new RenderFragment(contenu =>
        {
            contenu.OpenComponent<BoiteJaune>(7);
            contenu.AddComponentParameter(8, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
            contenu.AddAttribute(9, "ChildContent", new RenderFragment(boite =>
            {
                boite.AddContent(10, (MarkupString)T005_contenuBoiteJaune.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(11, "\r\n    ");
            // These three Precision components receive only a Type, with no Mot or Texte. Anything
            // they display comes from Precision itself for that type.
            contenu.OpenComponent<Precision>(12);
            contenu.AddComponentParameter(13, "Type", Precision.TypePrecision.Securite);
            contenu.CloseComponent();
            contenu.AddMarkupContent(14, "\r\n    ");
            contenu.OpenComponent<Precision>(15);
            contenu.AddComponentParameter(16, "Type", Precision.TypePrecision.Gants);
            contenu.CloseComponent();
            contenu.AddMarkupContent(17, "\r\n    ");
            contenu.OpenComponent<Precision>(18);
            contenu.AddComponentParameter(19, "Type", Precision.TypePrecision.Masque);
            contenu.CloseComponent();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");
            contenu.OpenElement(21, "h2");
            contenu.AddAttribute(22, "class", "app-fs-4");
            // This heading reuses T005_titre, the same resource as the page title, rather than its
            // own key.
            contenu.AddContent(23, (MarkupString)T005_titre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(24, "\r\n    ");
            // The accordion title is passed as a plain string, while its body goes through
            // MarkupString as raw HTML.
            contenu.OpenComponent<Accordeon>(25);
            contenu.AddComponentParameter(26, "Type", Accordeon.TypeAccordeon.Base);
            contenu.AddComponentParameter(27, "Titre", T005_titreAccordeon.Localized);
            // The Id is a fixed literal, not derived from the page or the resources.
            contenu.AddComponentParameter(28, "Id", "acc1");
            contenu.AddAttribute(29, "ChildContent", new RenderFragment(accordeon =>
            {
                accordeon.AddContent(30, (MarkupString)T005_contenuAccordeon.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(31, "\r\n    ");
            contenu.OpenComponent<ZoneFondBlanc>(32);
            contenu.AddAttribute(33, "ChildContent", new RenderFragment(zone =>
            {
                zone.AddContent(34, (MarkupString)T005_contenuZoneBlanc.Localized);
            }));
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    [Inject] private Microsoft.Extensions.Localization.IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
    [Inject] private Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; }
    [Inject] private Secourisme.Data.DBContext _context { get; set; }
    /// <summary>
    /// This is the service the constructor's lambdas read when BuildRenderTree evaluates them.
    /// </summary>
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] private NavigationManager _navigationManager { get; set; }
}
