/*
 * Renders a fixed page layout: a title, a bracketed precision note, an intervention subheading, a
 * numbered list on a white zone, two more Precision blocks and an ABC modal. Every visible text
 * comes from the injected resource manager through LocalizedString properties. Their lookups are
 * set up in the constructor but only run when BuildRenderTree reads .Localized, by which time
 * injection has filled _resourceManager. The optional integer route segment becomes the list's
 * start number, so the page that links here decides where the numbering begins.
 */
using System;
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;


namespace Secourisme.Components.Pages.Medical.Conscient.Obstruction;

/// <summary>
/// The {num:int} constraint only matches an integer segment, and the bare route supplies no value
/// for num. M016 links here with /8, which gives num the value 8.
/// </summary>
[Route("/M014_ConObstEnfExpulseFin")] [Route("/M014_ConObstEnfExpulseFin/{num:int}")]
public class M014_ConObstEnfExpulseFin : ComponentBase
{
    /// <summary>
    /// This route value is used as-is for the ol start attribute, so /M014_ConObstEnfExpulseFin/8
    /// renders the list with start="8".
    /// </summary>
    [Parameter] public int num { get; set; }

    /// <summary>
    /// Permet de pouvoir utiliser la locale dans le code directement =>
    /// @Localizer["MaClé"] ou @_rechercheLocalizer["MaClé"]).
    /// </summary>
    [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

    [Inject] private IJSRuntime JSRuntime { get; set; }

    /// <summary>
    /// Permet d'accéder à la base de données.
    /// </summary>
    [Inject]
    private DBContext _context { get; set; }

    [Inject] private ILocalizationResourceManager _resourceManager { get; set; }

    [Inject] private NavigationManager _navigationManager { get; set; } 

    public LocalizedString M014_titre { get; }

    public LocalizedString M014_precision { get; }

    public LocalizedString M014_soustitre { get; }

    public LocalizedString M014_zoneblanc { get; }

    /// <summary>
    /// Each lookup is wrapped in a lambda because injected properties are not yet set while the
    /// constructor runs, so reading _resourceManager here would find it null. The lambda runs
    /// whenever .Localized is evaluated, so the text follows the resource manager's current culture
    /// at render time. A null lookup result becomes an empty string.
    /// </summary>
    public  M014_ConObstEnfExpulseFin()
    {
        M014_titre = new LocalizedString(() => { return _resourceManager["M014_ConObstEnfExpulseFin-titre"] ?? ""; });
        M014_precision = new LocalizedString(() => { return _resourceManager["M014_ConObstEnfExpulseFin-precision"] ?? ""; });
        M014_soustitre = new LocalizedString(() => { return _resourceManager["Commun-intervention"] ?? ""; });
        M014_zoneblanc = new LocalizedString(() => { return _resourceManager["M014_ConObstEnfExpulseFin-zoneblanc-contenu"] ?? ""; });
    }

    /// <summary>
    /// The sequence numbers are hard-coded and continue across the nested fragments. The renderer
    /// diffs by them, so they must stay unique and in source order when nodes are added or removed.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "M014_ConObstEnfExpulseFin // b31");
        builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
        {
            // MarkupString inserts the translated text as raw HTML, so resource entries may carry
            // tags and are not encoded.
            titre.AddContent(3, new MarkupString(M014_titre.Localized));
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", new RenderFragment(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", M014_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, new MarkupString(M014_soustitre.Localized));
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", new RenderFragment(zone =>
            {
                zone.OpenElement(17, "ol");
                zone.AddAttribute(18, "start", num);
                // The zone text is injected unencoded as markup inside the ol, so the resource
                // entry itself supplies the list content that the start number applies to.
                zone.AddContent(19, new MarkupString(M014_zoneblanc.Localized));
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");

            contenu.OpenComponent<Precision>(21);
            contenu.AddComponentParameter(22, "Type", Precision.TypePrecision.Oeil);
            contenu.CloseComponent();
            contenu.AddMarkupContent(23, "\r\n    ");

            contenu.OpenComponent<Precision>(24);
            contenu.AddComponentParameter(25, "Type", Precision.TypePrecision.ServicesPrehospitaliers);
            contenu.CloseComponent();
            contenu.AddMarkupContent(26, "\r\n\r\n    ");

            contenu.OpenComponent<Modale>(27);
            contenu.AddComponentParameter(28, "Type", Modale.TypeModale.ABC);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

}
