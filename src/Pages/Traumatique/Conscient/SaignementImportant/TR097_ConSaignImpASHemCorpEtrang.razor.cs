/*
 * Renders a localized first-aid page that also branches onward. It shows a title, a bracketed
 * precision, an intervention heading, and a numbered list on a white background starting at 11.
 * Next comes a navigation block asking about signs of shock, with a single green button to the
 * TR105 page. The EnAttendantSecours block and a Modale of type ChocSignes follow. The constructor
 * only captures LocalizedString lookups, and BuildRenderTree resolves them during rendering. The
 * page has no parameters and keeps no state, and navigation happens through the NavBouton it
 * renders.
 */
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

namespace Secourisme.Components.Pages.Traumatique.Conscient.SaignementImportant;

[Route("/TR097_ConSaignImpASHemCorpEtrang")]
public class TR097_ConSaignImpASHemCorpEtrang : ComponentBase {
    [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
    [Inject] private IJSRuntime JSRuntime { get; set; }
    [Inject] private DBContext _context { get; set; }
    /// <summary>
    /// Because injection happens after construction, the resource manager is only read inside the
    /// lambdas stored by the constructor.
    /// </summary>
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] private NavigationManager _navigationManager { get; set; }

    public LocalizedString TR097_titre { get; }
    public LocalizedString TR097_precision1 { get; }
    public LocalizedString TR097_soustitre { get; }
    public LocalizedString TR097_fondBlancContenu { get; }
    public LocalizedString TR097_navBlocTitre { get; }
    public LocalizedString TR097_navBouton1 { get; }

    public TR097_ConSaignImpASHemCorpEtrang() {
        // Every lookup substitutes an empty string for a null result, so an absent key shows
        // nothing instead of throwing. The title, subtitle and yes-button keys come from the
        // shared Commun- set, so their text is the same on other pages.
        TR097_titre = new LocalizedString(() => _resourceManager[@"Commun-trau-con-diffAbc"] ?? "");
        TR097_precision1 = new LocalizedString(() => _resourceManager[@"TR097_ConSaignImpASHemCorpEtrang-precision1"] ?? "");
        TR097_soustitre = new LocalizedString(() => _resourceManager[@"Commun-intervention"] ?? "");
        TR097_fondBlancContenu = new LocalizedString(() => _resourceManager[@"Commun-PlaieAvecCorpsEtranger-fondblanc-contenu"] ?? "");
        TR097_navBlocTitre = new LocalizedString(() => _resourceManager[@"Commun-PersonnePresenteSignesSymptomesEtatChoc-titre"] ?? "");
        TR097_navBouton1 = new LocalizedString(() => _resourceManager[@"Commun-oui"] ?? "");
    }

    /// <summary>
    /// Sequence numbers are literal and follow source order through all nested fragments, up to 35.
    /// Blazor diffs frames by them, so a new component in the middle means renumbering the ones
    /// after it by hand.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder) {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR097_ConSaignImpASHemCorpEtrang // b97");
        // The MarkupString cast lets the resource text carry HTML that renders as markup.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, (MarkupString)TR097_titre.Localized)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone => {
            zone.OpenComponent<Precision>(7);
            zone.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            zone.AddComponentParameter(9, "Texte", TR097_precision1.Localized);
            zone.CloseComponent();
            zone.AddMarkupContent(10, "\r\n\r\n    ");

            zone.OpenElement(11, "h2");
            zone.AddAttribute(12, "class", "app-fs-4");
            zone.AddContent(13, (MarkupString)TR097_soustitre.Localized);
            zone.CloseElement();
            zone.AddMarkupContent(14, "\r\n\r\n    ");

            zone.OpenComponent<ZoneFondBlanc>(15);
            zone.AddAttribute(16, "ChildContent", (RenderFragment)(fond => {
                fond.OpenElement(17, "ol");
                // The list numbers from 11, so the first item of the resource markup displays as
                // 11 and the second as 12.
                fond.AddAttribute(18, "start", "11");
                fond.AddContent(19, (MarkupString)TR097_fondBlancContenu.Localized);
                fond.CloseElement();
            }));
            zone.CloseComponent();
            zone.AddMarkupContent(20, "\r\n\r\n    ");

            // The block's Titre is the shock-signs question, and its Id is the literal nbb1. The
            // block has a single child button.
            zone.OpenComponent<NavBoutonBloc>(21);
            zone.AddComponentParameter(22, "Titre", TR097_navBlocTitre.Localized);
            zone.AddComponentParameter(23, "Type", NavBoutonBloc.TypeNavBoutonBloc.Base);
            zone.AddComponentParameter(24, "Id", "nbb1");
            zone.AddAttribute(25, "ChildContent", (RenderFragment)(bloc => {
                bloc.OpenComponent<NavBouton>(26);
                // The only button is the green one labelled with Commun-oui. Choosing it leads to
                // the TR105 page named in Href.
                bloc.AddComponentParameter(27, "Type", NavBouton.TypeNavBouton.Vert);
                bloc.AddComponentParameter(28, "Href", "TR105_ConSaignImpASHemCorpEtrangEtatChocFin");
                bloc.AddAttribute(29, "ChildContent", (RenderFragment)(bouton => bouton.AddContent(30, (MarkupString)TR097_navBouton1.Localized)));
                bloc.CloseComponent();
            }));
            zone.CloseComponent();
            zone.AddMarkupContent(31, "\r\n\r\n    ");

            // EnAttendantSecours sits after the navigation block here, unlike the sibling pages
            // where it closes the zone.
            zone.OpenComponent<EnAttendantSecours>(32);
            zone.CloseComponent();
            zone.AddMarkupContent(33, "\r\n\r\n    ");

            // The Modale is given only its ChocSignes type and is the last child of the content
            // zone. Its shown content is decided by the Modale component itself.
            zone.OpenComponent<Modale>(34);
            zone.AddComponentParameter(35, "Type", Modale.TypeModale.ChocSignes);
            zone.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
