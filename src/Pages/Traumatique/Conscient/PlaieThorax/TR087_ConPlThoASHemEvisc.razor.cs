/*
 * Renders a routed Blazor page by hand in BuildRenderTree. The page has a TitrePage header, then a
 * ZoneContenu holding a bracket note, an h2, a numbered list, one yes button leading to
 * TR103_ConPlThoASHemEviscEtatChocFin, the EnAttendantSecours block and a ChocSignes modal. Every
 * visible text comes from a LocalizedString property whose lambda looks up a key in the injected
 * ILocalizationResourceManager when the render reads .Localized. The constructor only stores these
 * lambdas, so no lookup runs before injection has set _resourceManager.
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
// TASK 000 : Debut Classe TR087_ConPlThoASHemEvisc.razor

#endregion
#region INCREMENTATION
#endregion INCREMENTATION

#region NAMESPACE
namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax;
#endregion

#region  /TR087_ConPlThoASHemEvisc 
[Route("/TR087_ConPlThoASHemEvisc")]
public class TR087_ConPlThoASHemEvisc : ComponentBase
{
    #region RENDU

    /// <summary>
    /// Sequence numbers run from 0 to 35 as fixed literals across the outer builder and the nested
    /// ChildContent lambdas. The renderer matches frames between renders by these numbers, so a new
    /// frame needs its own unused literal, not a computed or reused one.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        // The page identifier string goes to TitrePage as nomPage, apart from the localized title
        // placed in ChildContent.
        builder.AddComponentParameter(1, "nomPage", "TR087_ConPlThoASHemEvisc // b100");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            // Casting to MarkupString inserts the resource text as raw HTML instead of escaped
            // text, so markup stored in the resource renders as elements. An empty result renders
            // nothing.
            titre.AddContent(3, (MarkupString)TR087_titre.Localized);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR087_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");
            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, (MarkupString)TR087_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");
            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(17, "ol");
                // The attribute start="8" numbers the first item of this ordered list 8. The
                // resource text is inserted as raw markup inside the ol, so any li elements it
                // holds are counted from there.
                zone.AddAttribute(18, "start", "8");
                zone.AddContent(19, (MarkupString)TR087_fondBlancContenu.Localized);
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");
            contenu.OpenComponent<NavBoutonBloc>(21);
            contenu.AddComponentParameter(22, "Titre", TR087_navBlocTitre.Localized);
            contenu.AddComponentParameter(23, "Type", NavBoutonBloc.TypeNavBoutonBloc.Base);
            // The Id nbb1 is passed as a plain string, together with the Base type and the
            // localized question title.
            contenu.AddComponentParameter(24, "Id", "nbb1");
            contenu.AddAttribute(25, "ChildContent", (RenderFragment)(bloc =>
            {
                bloc.OpenComponent<NavBouton>(26);
                bloc.AddComponentParameter(27, "Type", NavBouton.TypeNavBouton.Vert);
                // Href is a route name without a leading slash. It has to match the Route path of
                // the target page for the link to resolve.
                bloc.AddComponentParameter(28, "Href", "TR103_ConPlThoASHemEviscEtatChocFin");
                bloc.AddAttribute(29, "ChildContent", (RenderFragment)(bouton =>
                {
                    bouton.AddContent(30, (MarkupString)TR087_navBouton.Localized);
                }));
                bloc.CloseComponent();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(31, "\r\n\r\n    ");
            contenu.OpenComponent<EnAttendantSecours>(32);
            contenu.CloseComponent();
            contenu.AddMarkupContent(33, "\r\n\r\n    ");
            contenu.OpenComponent<Modale>(34);
            contenu.AddComponentParameter(35, "Type", Modale.TypeModale.ChocSignes);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    #endregion

    #region METHODES

    public LocalizedString TR087_titre { get; }
    public LocalizedString TR087_precision { get; }
    public LocalizedString TR087_soustitre { get; }
    public LocalizedString TR087_fondBlancContenu { get; }
    public LocalizedString TR087_navBlocTitre { get; }
    public LocalizedString TR087_navBouton { get; }

    /// <summary>
    /// Only lambdas are stored here. The [Inject] properties are filled after construction, and
    /// _resourceManager is read only when a lambda is invoked.
    /// </summary>
    public TR087_ConPlThoASHemEvisc()
    {
        // The ?? "" turns a null indexer result into an empty string. Keys starting with Commun-
        // are shared across pages; TR088 and TR101 read this same title key, so editing that
        // resource changes them too.
        TR087_titre = new LocalizedString(() => _resourceManager[@"Commun-trau-con-diffAbc"]??"");
        TR087_precision = new LocalizedString(() => _resourceManager[@"TR087_ConPlThoASHemEvisc-precision"]??"");
        TR087_soustitre = new LocalizedString(() => _resourceManager[@"Commun-intervention"]??"");
        TR087_fondBlancContenu = new LocalizedString(() => _resourceManager[@"Commun-PlaieAbdomenEvisceration-fondblanc-contenu"]??"");
        TR087_navBlocTitre = new LocalizedString(() => _resourceManager[@"Commun-PersonnePresenteSignesSymptomesEtatChoc-titre"]??"");
        // The button label uses the shared Commun-oui key, the same key TR088 reads for both of
        // its buttons.
        TR087_navBouton = new LocalizedString(() => _resourceManager[@"Commun-oui"]??"");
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
    /// Indexed by resource key inside each LocalizedString lambda, and set by injection after the
    /// constructor has run.
    /// </summary>
    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject]
    NavigationManager _navigationManager { get; set; }
    #endregion
}
#endregion
