/*
 * Renders the page at the route /M020_ConObsBbSon as a Blazor component whose render tree is built
 * directly in C#. The constructor wraps each resource key in a LocalizedString, and each text is
 * looked up only when its Localized value is read during rendering. BuildRenderTree emits the page
 * title and a content zone whose body comes from RenderContenu. That body holds a note, an
 * intervention heading, a numbered list taken from one resource, a green button to
 * M024_ConObsBbInconscientFin/8, two more notes and a modal.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using LocalizationResourceManager.Maui;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Medical.Conscient.Obstruction;

[Route("/M020_ConObsBbSon")]
public class M020_ConObsBbSon : ComponentBase
{
    [Inject]
    private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = null!;
    
    [Inject]
    private IJSRuntime JSRuntime { get; set; } = null!;
    
    [Inject]
    private Data.DBContext _context { get; set; } = null!;

    [Inject]
    private NavigationManager _navigationManager { get; set; } = null!;
 
    #region résolution infos sources
    
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; } = null!;

        public LocalizedString M020_titre { get; }
        public LocalizedString M020_precision { get; }
        public LocalizedString M020_soustitre { get;}
        public LocalizedString M020_zoneblanc { get;}
        public LocalizedString M020_soustitre2 { get;}
        public LocalizedString M020_navbouton { get;}

    /// <summary>
    /// Blazor sets the [Inject] properties after the constructor runs, so _resourceManager is still
    /// null here. Each lambda captures the instance and reads the resource manager only when
    /// Localized is read, which happens during rendering after injection. A lookup that yields null
    /// becomes an empty string.
    /// </summary>
    public M020_ConObsBbSon()
    {
        M020_titre = new LocalizedString(() => _resourceManager[$"M020_ConObsBbSon-titre"] ?? "");
        M020_precision = new LocalizedString(() => _resourceManager[$"M020_ConObsBbSon-precision"] ?? "");
        // Commun-intervention is the same key that M021 and M022 use for their heading, so editing
        // that resource changes all three pages.
        M020_soustitre = new LocalizedString(() => _resourceManager[$"Commun-intervention"] ?? "");
        M020_zoneblanc = new LocalizedString(() => _resourceManager[$"M020_ConObsBbSon-zoneblanc-contenu"] ?? "");
        M020_soustitre2 = new LocalizedString(() => _resourceManager[$"M020_ConObsBbSon-soustitre2"] ?? "");
        M020_navbouton = new LocalizedString(() => _resourceManager[$"Commun_ObsVoiesRespBebeInc-navbouton"] ?? "");
    }
    #endregion

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "M020_ConObsBbSon // b37");
        // The title goes through MarkupString, so HTML inside the resource is rendered as markup
        // and not escaped.
        builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
            titre.AddContent(3, new MarkupString(M020_titre.Localized))));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        // RenderContenu carries on the sequence numbers from 7 upward. Each number must stay a
        // fixed literal tied to its call, because Blazor's diff matches frames across renders by
        // these numbers.
        builder.AddAttribute(6, "ChildContent", new RenderFragment(RenderContenu));
        builder.CloseComponent();
    }

    private void RenderContenu(RenderTreeBuilder contenu)
    {
        contenu.OpenComponent<Precision>(7);
        // Only this Crochet note receives a Texte parameter; the Oeil and ServicesPrehospitaliers
        // notes further down receive only a Type.
        contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
        contenu.AddComponentParameter(9, "Texte", M020_precision.Localized);
        contenu.CloseComponent();
        // These whitespace markup frames reproduce the spacing between elements that Razor markup
        // would have produced.
        contenu.AddMarkupContent(10, "\r\n\r\n    ");

        contenu.OpenElement(11, "h2");
        contenu.AddAttribute(12, "class", "app-fs-4");
        contenu.AddContent(13, new MarkupString(M020_soustitre.Localized));
        contenu.CloseElement();
        contenu.AddMarkupContent(14, "\r\n\r\n    ");

        contenu.OpenComponent<ZoneFondBlanc>(15);
        contenu.AddAttribute(16, "ChildContent", new RenderFragment(zone =>
        {
            zone.OpenElement(17, "ol");
            // start="6" makes the browser number the list from 6. For example, if the resource
            // holds three li items, they show as 6, 7 and 8.
            zone.AddAttribute(18, "start", "6");
            zone.AddContent(19, new MarkupString(M020_zoneblanc.Localized));
            zone.CloseElement();
        }));
        contenu.CloseComponent();
        contenu.AddMarkupContent(20, "\r\n\r\n    ");

        contenu.OpenComponent<NavBoutonBloc>(21);
        contenu.AddComponentParameter(22, "Titre", M020_soustitre2.Localized);
        contenu.AddComponentParameter(23, "Type", NavBoutonBloc.TypeNavBoutonBloc.Base);
        contenu.AddComponentParameter(24, "Id", "nbb1");
        contenu.AddAttribute(25, "ChildContent", new RenderFragment(bloc =>
        {
            bloc.OpenComponent<NavBouton>(26);
            bloc.AddComponentParameter(27, "Type", NavBouton.TypeNavBouton.Vert);
            // The href is relative and passed as is, including its trailing /8 segment; how that
            // segment is read depends on the target page's route.
            bloc.AddComponentParameter(28, "Href", "M024_ConObsBbInconscientFin/8");
            bloc.AddAttribute(29, "ChildContent", new RenderFragment(bouton =>
                bouton.AddContent(30, new MarkupString(M020_navbouton.Localized))));
            bloc.CloseComponent();
        }));
        contenu.CloseComponent();
        contenu.AddMarkupContent(31, "\r\n\r\n    ");

        // These two notes are given a type and no text, so anything they display comes from the
        // Precision component itself.
        contenu.OpenComponent<Precision>(32);
        contenu.AddComponentParameter(33, "Type", Precision.TypePrecision.Oeil);
        contenu.CloseComponent();
        contenu.AddMarkupContent(34, "\r\n    ");
        contenu.OpenComponent<Precision>(35);
        contenu.AddComponentParameter(36, "Type", Precision.TypePrecision.ServicesPrehospitaliers);
        contenu.CloseComponent();
        contenu.AddMarkupContent(37, "\r\n\r\n    ");

        // The modal of type ABC is the last frame in the content zone.
        contenu.OpenComponent<Modale>(38);
        contenu.AddComponentParameter(39, "Type", Modale.TypeModale.ABC);
        contenu.CloseComponent();
    }
}
