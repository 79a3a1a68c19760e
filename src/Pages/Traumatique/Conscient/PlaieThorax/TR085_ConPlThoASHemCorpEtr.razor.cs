/*
 * Renders the same heading, Crochet note, subheading and white-zone list as TR084, here numbered
 * from 8. It then adds a navigation block whose single green button leads to another page, the
 * EnAttendantSecours block and a Modale of type ChocSignes. Every localized text comes from a
 * LocalizedString built in the constructor, and its lookup waits until BuildRenderTree reads
 * Localized. The page holds no state of its own and handles no events.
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

namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax;

[Route("/TR085_ConPlThoASHemCorpEtr")]
public class TR085_ConPlThoASHemCorpEtr : ComponentBase
{
    [Inject]
    private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

    [Inject]
    IJSRuntime JSRuntime { get; set; }

    [Inject]
    private DBContext _context { get; set; }

    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; }

    [Inject]
    private NavigationManager _navigationManager { get; set; }

    public LocalizedString TR085_titre { get; }
    public LocalizedString TR085_precision1 { get; }
    public LocalizedString TR085_soustitre { get; }
    public LocalizedString TR085_fondBlancContenu { get; }
    public LocalizedString TR085_navBlocTitre { get; }
    public LocalizedString TR085_navBouton1 { get; }


    /// <summary>
    /// The lookups sit in lambdas because _resourceManager is injected after construction, so
    /// reading it here would hit null. A missing key yields an empty string through ??.
    /// </summary>
    public TR085_ConPlThoASHemCorpEtr()
    {
        this.TR085_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        this.TR085_precision1 = new LocalizedString(() => _resourceManager["TR085_ConPlThoASHemCorpEtr-precision1"] ?? "");
        this.TR085_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        this.TR085_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun-PlaieAvecCorpsEtranger-fondblanc-contenu"] ?? "");
        // The block title and the button label both use Commun- keys, and Commun-oui is also the
        // label of both buttons in TR086.
        this.TR085_navBlocTitre = new LocalizedString(() => _resourceManager["Commun-PersonnePresenteSignesSymptomesEtatChoc-titre"] ?? "");
        this.TR085_navBouton1 = new LocalizedString(() => _resourceManager["Commun-oui"] ?? "");
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR085_ConPlThoASHemCorpEtr // b97");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            titre.AddContent(3, (MarkupString)TR085_titre.Localized)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR085_precision1.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, (MarkupString)TR085_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(17, "ol");
                // The list is numbered from 8, so a resource with two items shows them as 8 and 9.
                // This start does not depend on TR084's list, which begins at 7.
                zone.AddAttribute(18, "start", "8");
                zone.AddContent(19, (MarkupString)TR085_fondBlancContenu.Localized);
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");

            // NavBoutonBloc takes its title, Type Base and Id nbb1 as parameters and the button as
            // ChildContent. The nested fragment continues the sequence numbers of the enclosing
            // one, from 26 to 30.
            contenu.OpenComponent<NavBoutonBloc>(21);
            contenu.AddComponentParameter(22, "Titre", TR085_navBlocTitre.Localized);
            contenu.AddComponentParameter(23, "Type", NavBoutonBloc.TypeNavBoutonBloc.Base);
            contenu.AddComponentParameter(24, "Id", "nbb1");
            contenu.AddAttribute(25, "ChildContent", (RenderFragment)(bloc =>
            {
                bloc.OpenComponent<NavBouton>(26);
                bloc.AddComponentParameter(27, "Type", NavBouton.TypeNavBouton.Vert);
                // The target is a route name written without the leading slash used in Route
                // attributes, so it must match the target page's route text exactly when either is
                // renamed.
                bloc.AddComponentParameter(28, "Href", "TR101_ConPlThoASHemCorpEtrEtatChocFin");
                bloc.AddAttribute(29, "ChildContent", (RenderFragment)(bouton =>
                    bouton.AddContent(30, (MarkupString)TR085_navBouton1.Localized)));
                bloc.CloseComponent();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(31, "\r\n\r\n    ");

            contenu.OpenComponent<EnAttendantSecours>(32);
            contenu.CloseComponent();
            contenu.AddMarkupContent(33, "\r\n\r\n    ");

            // The Modale comes after all other content, with ChocSignes as its only parameter;
            // TR086 renders the same type at the end of its page.
            contenu.OpenComponent<Modale>(34);
            contenu.AddComponentParameter(35, "Type", Modale.TypeModale.ChocSignes);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
