/*
 * Renders a page with a title and precision taken from shared Commun_ConObsCorpsNonExpulse
 * resource keys, an intervention subheading, and a white zone whose ordered list starts at a fixed
 * 7. Below these come a subtitled button block that leads to M018_ConObsEnfInconscientFin with 8
 * as an extra path segment, and then two Precision blocks. The texts are LocalizedString wrappers
 * built in the constructor and evaluated during BuildRenderTree, once injection has filled
 * _resourceManager. There is no route parameter, so the list numbering here is constant.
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
/// Only a parameterless route is declared, so nothing in the URL changes what this page renders.
/// </summary>
[Route("/M015_ConObsEnfSonNonExpulse")]
public class M015_ConObsEnfSonNonExpulse : ComponentBase
{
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

    public LocalizedString M015_titre { get; }

    public LocalizedString M015_precision { get; }

    public LocalizedString M015_soustitre { get; }

    public LocalizedString M015_zoneblanc { get; }

    public LocalizedString M015_soustitre2 { get; }
    public LocalizedString M015_navbouton { get; }

    /// <summary>
    /// The lookups are deferred in lambdas because _resourceManager is injected after construction.
    /// The title and precision reuse shared keys, as does the subheading, so editing those entries
    /// also changes every other page that reads them. The remaining keys are specific to this page.
    /// A null lookup result renders as an empty string.
    /// </summary>
    public  M015_ConObsEnfSonNonExpulse()
    {
        M015_titre = new LocalizedString(() => { return _resourceManager["Commun_ConObsCorpsNonExpulse-titre"] ?? ""; });
        M015_precision = new LocalizedString(() => { return _resourceManager["Commun_ConObsCorpsNonExpulse-precision"] ?? ""; });
        M015_soustitre = new LocalizedString(() => { return _resourceManager["Commun-intervention"] ?? ""; });
        M015_zoneblanc = new LocalizedString(() => { return _resourceManager["M015_ConObsEnfSonNonExpulse-zoneblanc-contenu"] ?? ""; });
        M015_soustitre2 = new LocalizedString(() => { return _resourceManager["M015_ConObsEnfSonNonExpulse-soustitre2"] ?? ""; });
        M015_navbouton = new LocalizedString(() => { return _resourceManager["M015_ConObsEnfSonNonExpulse-navbouton"] ?? ""; });
    }

    /// <summary>
    /// The sequence numbers run from 0 to 36 across the nested fragments. They must stay stable and
    /// unique, because the renderer uses them to match nodes between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "M015_ConObsEnfSonNonExpulse // b27");
        builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
        {
            titre.AddContent(3, new MarkupString(M015_titre.Localized));
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", new RenderFragment(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", M015_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, new MarkupString(M015_soustitre.Localized));
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", new RenderFragment(zone =>
            {
                zone.OpenElement(17, "ol");
                // The start value is fixed at 7 and passed as a string, not read from a route
                // value, so the list always begins at 7 whatever page led here.
                zone.AddAttribute(18, "start", "7");
                // The resource entry is inserted unencoded as markup inside the ol, so its tags
                // form the list body.
                zone.AddContent(19, new MarkupString(M015_zoneblanc.Localized));
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");

            // The button block is titled with the second subtitle, and the Id nbb1 is passed
            // through to NavBoutonBloc as a parameter.
            contenu.OpenComponent<NavBoutonBloc>(21);
            contenu.AddComponentParameter(22, "Titre", M015_soustitre2.Localized);
            contenu.AddComponentParameter(23, "Type", NavBoutonBloc.TypeNavBoutonBloc.Base);
            contenu.AddComponentParameter(24, "Id", "nbb1");
            contenu.AddAttribute(25, "ChildContent", new RenderFragment(bloc =>
            {
                bloc.OpenComponent<NavBouton>(26);
                bloc.AddComponentParameter(27, "Type", NavBouton.TypeNavBouton.Vert);
                // The target path carries 8 as an extra segment, in the same form M016 uses to
                // give M014 its num value.
                bloc.AddComponentParameter(28, "Href", "M018_ConObsEnfInconscientFin/8");
                bloc.AddAttribute(29, "ChildContent", new RenderFragment(bouton =>
                {
                    // The button label is rendered as raw markup, not as encoded text.
                    bouton.AddContent(30, new MarkupString(M015_navbouton.Localized));
                }));
                bloc.CloseComponent();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(31, "\r\n\r\n    ");

            contenu.OpenComponent<Precision>(32);
            contenu.AddComponentParameter(33, "Type", Precision.TypePrecision.Oeil);
            contenu.CloseComponent();
            contenu.AddMarkupContent(34, "\r\n    ");

            contenu.OpenComponent<Precision>(35);
            contenu.AddComponentParameter(36, "Type", Precision.TypePrecision.ServicesPrehospitaliers);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

}
