/*
 * Renders a routed Blazor page by hand in BuildRenderTree, with two yes/no steps. Inside
 * ZoneContenu it shows a bracket note, an h2, a list starting at 8 and a yellow-box NavBoutonBloc
 * whose yes button leads to TRT001_InstGarrot. Then come a second list starting at 10, a Precision
 * of type Mot, and a Base NavBoutonBloc whose yes button leads to
 * TR104_ConPlThoASHemIntEtatChocFin, followed by EnAttendantSecours and a ChocSignes modal. All
 * twelve texts are LocalizedString properties whose lambdas look up keys in the injected
 * ILocalizationResourceManager when the render reads .Localized, which lets the constructor build
 * them before injection.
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

namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax;
#region TASK
// TASK 000 : Debut Classe TR088_ConPlThoASHemInterv.razor

#endregion
#region INCREMENTATION
#endregion INCREMENTATION

#region NAMESPACE
#endregion
#region NOM_CLASSE
[Route("/TR088_ConPlThoASHemInterv")]
public class TR088_ConPlThoASHemInterv : ComponentBase
{
    #region RENDU

    /// <summary>
    /// Sequence numbers run from 0 to 58 as fixed literals, continuing through every nested
    /// ChildContent lambda. The renderer pairs frames across renders by these numbers, so a newly
    /// inserted frame needs a fresh literal, not a shifted or computed value.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        // The page identifier string goes to TitrePage as nomPage, separate from the localized
        // title in ChildContent.
        builder.AddComponentParameter(1, "nomPage", "TR088_ConPlThoASHemInterv // b96");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            // MarkupString makes the resource text render as raw HTML rather than escaped text. A
            // null lookup has already become an empty string, so it renders nothing.
            titre.AddContent(3, (MarkupString)TR088_titre.Localized);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR088_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");
            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, (MarkupString)TR088_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");
            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(17, "ol");
                // The first list starts its numbering at 8. Its items come from the raw resource
                // markup placed inside the ol.
                zone.AddAttribute(18, "start", "8");
                zone.AddContent(19, (MarkupString)TR088_fondBlanc1Contenu.Localized);
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");
            contenu.OpenComponent<NavBoutonBloc>(21);
            // The BoiteJaune type takes an extra ContenuBoiteJaune parameter, filled from
            // TR088_boiteJauneContenu; the Base block further down does not pass this parameter.
            contenu.AddComponentParameter(22, "Type", NavBoutonBloc.TypeNavBoutonBloc.BoiteJaune);
            // This block uses Id nbb1 and the later block uses nbb2.
            contenu.AddComponentParameter(23, "Id", "nbb1");
            contenu.AddComponentParameter(24, "Titre", TR088_navBloc1Titre.Localized);
            contenu.AddComponentParameter(25, "ContenuBoiteJaune", TR088_boiteJauneContenu.Localized);
            contenu.AddAttribute(26, "ChildContent", (RenderFragment)(bloc =>
            {
                bloc.OpenComponent<NavBouton>(27);
                bloc.AddComponentParameter(28, "Type", NavBouton.TypeNavBouton.Vert);
                // The Href must match the Route path of the target page, written without the
                // leading slash.
                bloc.AddComponentParameter(29, "Href", "TRT001_InstGarrot");
                bloc.AddAttribute(30, "ChildContent", (RenderFragment)(bouton =>
                {
                    bouton.AddContent(31, (MarkupString)TR088_navBouton1.Localized);
                }));
                bloc.CloseComponent();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(32, "\r\n\r\n    ");
            contenu.OpenComponent<ZoneFondBlanc>(33);
            contenu.AddAttribute(34, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(35, "ol");
                // The attribute start="10" makes this second list begin at 10, while the first
                // list on the page begins at 8. The resource markup supplies the items.
                zone.AddAttribute(36, "start", "10");
                zone.AddContent(37, (MarkupString)TR088_fondBlanc2Contenu.Localized);
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(38, "\r\n\r\n    ");
            contenu.OpenComponent<Precision>(39);
            // The Mot type takes a separate Mot parameter, here the Commun-note text, in addition
            // to Texte. The Crochet precision at the top passes only Texte.
            contenu.AddComponentParameter(40, "Type", Precision.TypePrecision.Mot);
            contenu.AddComponentParameter(41, "Mot", TR088_precision2Mot.Localized);
            contenu.AddComponentParameter(42, "Texte", TR088_precision2Texte.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(43, "\r\n\r\n    ");
            contenu.OpenComponent<NavBoutonBloc>(44);
            contenu.AddComponentParameter(45, "Type", NavBoutonBloc.TypeNavBoutonBloc.Base);
            contenu.AddComponentParameter(46, "Id", "nbb2");
            contenu.AddComponentParameter(47, "Titre", TR088_navBloc2Titre.Localized);
            contenu.AddAttribute(48, "ChildContent", (RenderFragment)(bloc =>
            {
                bloc.OpenComponent<NavBouton>(49);
                bloc.AddComponentParameter(50, "Type", NavBouton.TypeNavBouton.Vert);
                // The second yes button targets the TR104 route; its name must match that page's
                // Route path exactly.
                bloc.AddComponentParameter(51, "Href", "TR104_ConPlThoASHemIntEtatChocFin");
                bloc.AddAttribute(52, "ChildContent", (RenderFragment)(bouton =>
                {
                    bouton.AddContent(53, (MarkupString)TR088_navBouton2.Localized);
                }));
                bloc.CloseComponent();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(54, "\r\n\r\n    ");
            contenu.OpenComponent<EnAttendantSecours>(55);
            contenu.CloseComponent();
            contenu.AddMarkupContent(56, "\r\n\r\n    ");
            // The same ChocSignes modal type is also placed by TR087 and TR101.
            contenu.OpenComponent<Modale>(57);
            contenu.AddComponentParameter(58, "Type", Modale.TypeModale.ChocSignes);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    #endregion

    #region METHODES
    
    public LocalizedString TR088_titre { get; }
    public LocalizedString TR088_precision { get; }
    public LocalizedString TR088_soustitre { get; }
    public LocalizedString TR088_fondBlanc1Contenu { get; }
    public LocalizedString TR088_navBloc1Titre { get; }
    public LocalizedString TR088_navBouton1 { get; }
    public LocalizedString TR088_boiteJauneContenu { get; }
    public LocalizedString TR088_fondBlanc2Contenu { get; }
    public LocalizedString TR088_precision2Mot { get; }
    public LocalizedString TR088_precision2Texte { get; }
    public LocalizedString TR088_navBloc2Titre { get; }
    public LocalizedString TR088_navBouton2 { get; }

    /// <summary>
    /// The constructor stores only lambdas. Injection sets _resourceManager after construction, and
    /// each lambda reads it only when .Localized is invoked during rendering.
    /// </summary>
    public TR088_ConPlThoASHemInterv()
    {
        // The ?? "" maps a null indexer result to an empty string. The Commun- title and
        // intervention keys are shared with TR087 and TR101, so editing those resources changes
        // all three pages.
        TR088_titre = new LocalizedString(() => _resourceManager[@"Commun-trau-con-diffAbc"]??"");
        TR088_precision = new LocalizedString(() => _resourceManager[@"TR088_ConPlThoASHemInterv-precision"]??"");
        TR088_soustitre = new LocalizedString(() => _resourceManager[@"Commun-intervention"]??"");
        TR088_fondBlanc1Contenu = new LocalizedString(() => _resourceManager[@"Commun-Hemoragie-fondblanc1-contenu"]??"");
        TR088_navBloc1Titre = new LocalizedString(() => _resourceManager[@"Commun-Hemoragie-navbloc-titre"]??"");
        // Both yes buttons read Commun-oui through separate properties, so either label can be
        // pointed at another key without touching the other.
        TR088_navBouton1 = new LocalizedString(() => _resourceManager[@"Commun-oui"]??"");
        // This text feeds the ContenuBoiteJaune parameter of the first NavBoutonBloc, not a
        // standalone BoiteJaune component.
        TR088_boiteJauneContenu = new LocalizedString(() => _resourceManager[@"Commun-Hemoragie-boitejaune-SecouristeFormeInstallerGarrot"]??"");
        TR088_fondBlanc2Contenu = new LocalizedString(() => _resourceManager[@"Commun-Hemoragie-fondblanc2-contenu"]??"");
        TR088_precision2Mot = new LocalizedString(() => _resourceManager[@"Commun-note"]??"");
        TR088_precision2Texte = new LocalizedString(() => _resourceManager[@"Commun-Hemoragie-precision2"]??"");
        TR088_navBloc2Titre = new LocalizedString(() => _resourceManager[@"Commun-Hemoragie-navbloc2-titre"]??"");
        TR088_navBouton2 = new LocalizedString(() => _resourceManager[@"Commun-oui"]??"");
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
    /// Every text lambda on this page indexes this manager by key; it is available only after
    /// injection.
    /// </summary>
    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject]
    NavigationManager _navigationManager { get; set; }
    #endregion
}
#endregion
