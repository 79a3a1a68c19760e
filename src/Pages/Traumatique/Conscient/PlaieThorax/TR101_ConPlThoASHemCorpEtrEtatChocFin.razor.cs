/*
 * Renders a routed Blazor page by hand in BuildRenderTree. The page has a TitrePage header, then
 * inside ZoneContenu a bracket note, an h2, an untitled BoiteJaune, a list numbered from 10, the
 * EnAttendantSecours block and a ChocSignes modal. Unlike TR087 and TR088, it renders no
 * NavBoutonBloc or NavBouton. Its five texts are LocalizedString properties resolved through the
 * injected ILocalizationResourceManager when the render reads .Localized.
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

#region TASK
// TASK 000 : Debut Classe TR101_ConPlThoASHemCorpEtrEtatChocFin.razor

#endregion
#region INCREMENTATION
#endregion INCREMENTATION

#region NAMESPACE
namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax;
#endregion

#region TR101_ConPlThoASHemCorpEtrEtatChocFin 
[Route("/TR101_ConPlThoASHemCorpEtrEtatChocFin")]
public class TR101_ConPlThoASHemCorpEtrEtatChocFin : ComponentBase
{
    #region RENDU

    /// <summary>
    /// Sequence numbers run from 0 to 29 as fixed literals through the nested ChildContent lambdas.
    /// The renderer uses them to match frames between renders, so new frames need fresh literals.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        // The page identifier string goes to TitrePage as nomPage, apart from the localized title
        // passed as ChildContent.
        builder.AddComponentParameter(1, "nomPage", "TR101_ConPlThoASHemCorpEtrEtatChocFin // b97");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            titre.AddContent(3, (MarkupString)TR101_titre.Localized);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR101_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");
            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, (MarkupString)TR101_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");
            contenu.OpenComponent<BoiteJaune>(15);
            // The SansTitre type receives its text as ChildContent markup, not through a parameter
            // like the ContenuBoiteJaune used by TR088.
            contenu.AddComponentParameter(16, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
            contenu.AddAttribute(17, "ChildContent", (RenderFragment)(boite =>
            {
                boite.AddContent(18, (MarkupString)TR101_boiteJauneContenu.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(19, "\r\n\r\n    ");
            contenu.OpenComponent<ZoneFondBlanc>(20);
            contenu.AddAttribute(21, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(22, "ol");
                // The list numbering starts at 10. Its items come from the raw resource markup
                // placed inside the ol.
                zone.AddAttribute(23, "start", "10");
                zone.AddContent(24, (MarkupString)TR101_fondBlancContenu.Localized);
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(25, "\r\n\r\n    ");
            contenu.OpenComponent<EnAttendantSecours>(26);
            contenu.CloseComponent();
            contenu.AddMarkupContent(27, "\r\n\r\n    ");
            contenu.OpenComponent<Modale>(28);
            contenu.AddComponentParameter(29, "Type", Modale.TypeModale.ChocSignes);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    #endregion

    #region METHODES
    
    public LocalizedString TR101_titre { get; }
    public LocalizedString TR101_precision { get; }
    public LocalizedString TR101_soustitre { get; }
    public LocalizedString TR101_boiteJauneContenu { get; }
    public LocalizedString TR101_fondBlancContenu { get; }

    /// <summary>
    /// Only lambdas are stored. _resourceManager is set by injection after construction and is read
    /// when rendering invokes each lambda.
    /// </summary>
    public TR101_ConPlThoASHemCorpEtrEtatChocFin()
    {
        // The ?? "" maps a null indexer result to an empty string. The title and intervention keys
        // are shared with TR087 and TR088.
        TR101_titre = new LocalizedString(() => _resourceManager[@"Commun-trau-con-diffAbc"]??"");
        TR101_precision = new LocalizedString(() => _resourceManager[@"TR101_ConPlThoASHemCorpEtrEtatChocFin-precision"]??"");
        TR101_soustitre = new LocalizedString(() => _resourceManager[@"Commun-intervention"]??"");
        TR101_boiteJauneContenu = new LocalizedString(() => _resourceManager[@"Commun-reaviser-services-prehospitaliers"]??"");
        // Keys are matched exactly as written, including the underscore after Commun in this one.
        TR101_fondBlancContenu = new LocalizedString(() => _resourceManager[@"Commun_ConHemEtatChocFin-fondblanc-contenu"]??"");
    }

    #endregion
    
    
    #region AUTRES_INITS
    [Inject]
    IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
    [Inject]
    private IJSRuntime JSRuntime { get; set; }
    [Inject]
    private DBContext _context { get; set; }
    /// <summary>
    /// Every text lambda on this page indexes this manager by key.
    /// </summary>
    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject]
    NavigationManager _navigationManager { get; set; }
    #endregion
}
#endregion
