/*
 * Renders the localized page at /T003_ImmoPlan. It shows a title, then a content zone with a
 * yellow box, one white zone and a note. The constructor builds LocalizedString wrappers, and
 * their lambdas read the injected resource manager only when BuildRenderTree reads Localized, so
 * the text is fetched fresh on each render.
 */
namespace Secourisme.Components.Pages.Technique;

using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;


[Route("/T003_ImmoPlan")]
public class T003_ImmoPlan : ComponentBase
{
    public LocalizedString T003_titre { get; }
    public LocalizedString T003_contenuBoiteJaune { get; }
    public LocalizedString T003_contenuZoneBlanc { get; }
    public LocalizedString T003_precisionmot { get; }
    public LocalizedString T003_precisiontexte { get; }

    /// <summary>
    /// Only lambdas are created here, because _resourceManager is injected after the constructor
    /// returns. A null lookup becomes an empty string.
    /// </summary>
    public T003_ImmoPlan()
    {
    	T003_titre = new LocalizedString(() => _resourceManager["T003_ImmoPlan-titre"] ?? "");
    	T003_contenuBoiteJaune = new LocalizedString(() => _resourceManager["T003_ImmoPlan-contenuBoiteJaune"] ?? "");
    	T003_contenuZoneBlanc = new LocalizedString(() => _resourceManager["T003_ImmoPlan-contenuZoneBlanc"] ?? "");
    	// "Commun-note" is also used by T002_ImmoMat, so changing that resource changes the note
    	// word on both pages.
    	T003_precisionmot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
    	T003_precisiontexte = new LocalizedString(() => _resourceManager["T003_ImmoPlan-precisiontexte"] ?? "");
    }

    /// <summary>
    /// Sequence numbers 0 to 19 are unique within the method and must stay tied to their source
    /// position for Blazor's diffing. Any new frame needs new numbers.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "T003_ImmoPlan");
        builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
        {
            // MarkupString renders the resource value as raw HTML, without encoding.
            titre.AddContent(3, (MarkupString)T003_titre.Localized);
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
                boite.AddContent(10, (MarkupString)T003_contenuBoiteJaune.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(11, "\r\n    ");
            contenu.OpenComponent<ZoneFondBlanc>(12);
            contenu.AddAttribute(13, "ChildContent", new RenderFragment(zone =>
            {
                zone.AddContent(14, (MarkupString)T003_contenuZoneBlanc.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(15, "\r\n    ");
            // The Precision of type Mot receives the shared note word and this page's note text as
            // plain strings.
            contenu.OpenComponent<Precision>(16);
            contenu.AddComponentParameter(17, "Type", Precision.TypePrecision.Mot);
            contenu.AddComponentParameter(18, "Mot", T003_precisionmot.Localized);
            contenu.AddComponentParameter(19, "Texte", T003_precisiontexte.Localized);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    [Inject] private Microsoft.Extensions.Localization.IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
    [Inject] private Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; }
    [Inject] private Secourisme.Data.DBContext _context { get; set; }
    /// <summary>
    /// This is read lazily by the LocalizedString lambdas built in the constructor.
    /// </summary>
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] private NavigationManager _navigationManager { get; set; }
}
