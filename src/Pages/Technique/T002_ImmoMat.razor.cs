/*
 * Renders a fixed, localized content page. It shows a title block, then a content zone with a
 * yellow box, three white zones and a closing note. The constructor only wraps resource-key
 * lookups in lambdas. Those lambdas read the injected resource manager later, when BuildRenderTree
 * asks each LocalizedString for its Localized text, so injection has already happened by then. The
 * text is looked up again on every render and is not stored at construction.
 */
namespace Secourisme.Components.Pages.Technique;

using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;


[Route("/T002_ImmoMat")]
public class T002_ImmoMat : ComponentBase
{
    /// <summary>
    /// Each property is tied to one resource key. The page-specific keys share the "T002_ImmoMat-"
    /// prefix, so renaming the page also means renaming those keys in the resources.
    /// </summary>
    public LocalizedString T002_titre { get; }
    public LocalizedString T002_contenuBoiteJaune { get; }
    public LocalizedString T002_contenuZoneBlanc1 { get; }
    public LocalizedString T002_contenuZoneBlanc2 { get; }
    public LocalizedString T002_contenuZoneBlanc3 { get; }
    public LocalizedString T002_precisionmot { get; }
    public LocalizedString T002_precisiontexte { get; }

    /// <summary>
    /// The lookups must stay inside the lambdas. The injected _resourceManager is not yet assigned
    /// while the constructor runs, so reading Localized here would fail.
    /// </summary>
    public T002_ImmoMat()
    {
    	// If a lookup returns null, it falls back to an empty string, so a missing key renders as
    	// empty content rather than as null.
    	T002_titre = new LocalizedString(() => _resourceManager["T002_ImmoMat-titre"] ?? "");
    	T002_contenuBoiteJaune = new LocalizedString(() => _resourceManager["T002_ImmoMat-contenuBoiteJaune"] ?? "");
    	T002_contenuZoneBlanc1 = new LocalizedString(() => _resourceManager["T002_ImmoMat-contenuZoneBlanc1"] ?? "");
    	T002_contenuZoneBlanc2 = new LocalizedString(() => _resourceManager["T002_ImmoMat-contenuZoneBlanc2"] ?? "");
    	T002_contenuZoneBlanc3 = new LocalizedString(() => _resourceManager["T002_ImmoMat-contenuZoneBlanc3"] ?? "");
    	// The note word uses the shared "Commun-note" key, while the note text uses a key specific
    	// to this page.
    	T002_precisionmot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
    	T002_precisiontexte = new LocalizedString(() => _resourceManager["T002_ImmoMat-precisiontexte"] ?? "");
    }

    /// <summary>
    /// Sequence numbers 0 to 27 are unique across the whole method, including inside nested
    /// fragments. Blazor's diffing matches frames by these numbers, so any added frame needs new
    /// numbers, and existing ones must not be reused or reordered.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "T002_ImmoMat");
        builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
        {
            // Casting to MarkupString inserts the resource text as raw HTML without encoding, so
            // resource values may carry tags.
            titre.AddContent(3, (MarkupString)T002_titre.Localized);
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
                boite.AddContent(10, (MarkupString)T002_contenuBoiteJaune.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(11, "\r\n    ");
            contenu.OpenComponent<ZoneFondBlanc>(12);
            contenu.AddAttribute(13, "ChildContent", new RenderFragment(zone =>
            {
                zone.AddContent(14, (MarkupString)T002_contenuZoneBlanc1.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(15, "\r\n    ");
            contenu.OpenComponent<ZoneFondBlanc>(16);
            contenu.AddAttribute(17, "ChildContent", new RenderFragment(zone =>
            {
                zone.AddContent(18, (MarkupString)T002_contenuZoneBlanc2.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(19, "\r\n    ");
            contenu.OpenComponent<ZoneFondBlanc>(20);
            contenu.AddAttribute(21, "ChildContent", new RenderFragment(zone =>
            {
                zone.AddContent(22, (MarkupString)T002_contenuZoneBlanc3.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(23, "\r\n    ");
            contenu.OpenComponent<Precision>(24);
            contenu.AddComponentParameter(25, "Type", Precision.TypePrecision.Mot);
            // Mot and Texte are passed as plain strings, not as MarkupString, unlike the child
            // contents above.
            contenu.AddComponentParameter(26, "Mot", T002_precisionmot.Localized);
            contenu.AddComponentParameter(27, "Texte", T002_precisiontexte.Localized);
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
