/*
 * Renders the page for a baby whose airway is obstructed and whose object has not been expelled.
 * It shows a title, a precision note, an intervention heading, a numbered list of steps, and a
 * navigation block with one button that opens M024_ConObsBbInconscientFin with 12 as its route
 * number. The page's own texts come from resource keys through the LocalizedString lambdas set in
 * the constructor, and BuildRenderTree reads them while it builds the tree. The tree is written by
 * hand, with content nested in the ChildContent fragments of layout components.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using System.Runtime.CompilerServices;
using LocalizationResourceManager.Maui;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Medical.Conscient.Obstruction;

/// <summary>
/// Représente la page clinique pour les bébés en obstruction sans corps expulsé.
/// Cette classe est utilisée pour gérer la logique et l'interface utilisateur liées à la clinique.
/// </summary>
[Route("/M023_ConObsBbSSonNonExpulse")]
public class M023_ConObsBbSSonNonExpulse: ComponentBase
{
    [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = null!;
    [Inject] private IJSRuntime JSRuntime { get; set; } = null!;
    [Inject] private DBContext _context { get; set; } = null!;
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; } = null!;
    [Inject] private NavigationManager _navigationManager { get; set; } = null!;
    /// <summary>
    /// Each of these holds a lookup rather than a fixed text, and BuildRenderTree reads its
    /// Localized value when it places the markup.
    /// </summary>
    public LocalizedString M023_titre { get; }
    public LocalizedString M023_precision { get; }
    public LocalizedString M023_soustitre { get; }
    public LocalizedString M023_zoneblanc { get; }
    public LocalizedString M023_soustitre2 { get; }
    public LocalizedString M023_navbouton { get; }

    /// <summary>
    /// The lambdas read _resourceManager only when they are invoked, at render time. This matters
    /// because injected properties are still null while the constructor runs, so a direct lookup
    /// here would fail. A null lookup result becomes an empty string through the ?? fallback.
    /// </summary>
    public M023_ConObsBbSSonNonExpulse()
    {
        M023_titre = new LocalizedString(() => _resourceManager["Commun_ConObsCorpsNonExpulse-titre"] ?? "");
        M023_precision = new LocalizedString(() => _resourceManager["Commun_ConObsCorpsNonExpulse-precision"]?? "");
        // Commun-intervention is also read by M024_ConObsBbInconscientFin, so changing that
        // resource text changes the heading on both pages.
        M023_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"]?? "");
        M023_zoneblanc = new LocalizedString(() => _resourceManager["M023_ConObsBbSSonNonExpulse-zoneblanc-contenu"]?? "");
        M023_soustitre2 = new LocalizedString(() => _resourceManager["M023_ConObsBbSSonNonExpulse-soustitre2"]?? "");
        M023_navbouton = new LocalizedString(() => _resourceManager["Commun_ObsVoiesRespBebeInc-navbouton"]?? "");
    }

    /// <summary>
    /// Sequence numbers are literals that increase through the method, including inside nested
    /// fragments, so the renderer can match frames between renders. When you insert frames, keep
    /// the numbers unique and in source order, and do not compute them.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "M023_ConObsBbSSonNonExpulse // b43");
        // Casting to MarkupString inserts the resource text as raw HTML instead of encoded text,
        // so resource entries can carry their own tags.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            titre.AddContent(3, (MarkupString)M023_titre.Localized)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            // Only this Precision gets a Texte. The two at the end of the page pass only a Type.
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", M023_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, (MarkupString)M023_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(17, "ol");
                // Because of start 11, the first list item the resource markup supplies is
                // numbered 11. The numbering counts only the li elements inside that markup.
                zone.AddAttribute(18, "start", "11");
                zone.AddContent(19, (MarkupString)M023_zoneblanc.Localized);
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");

            contenu.OpenComponent<NavBoutonBloc>(21);
            contenu.AddComponentParameter(22, "Titre", M023_soustitre2.Localized);
            contenu.AddComponentParameter(23, "Type", NavBoutonBloc.TypeNavBoutonBloc.Base);
            contenu.AddComponentParameter(24, "Id", "nbb1");
            contenu.AddAttribute(25, "ChildContent", (RenderFragment)(bloc =>
            {
                bloc.OpenComponent<NavBouton>(26);
                bloc.AddComponentParameter(27, "Type", NavBouton.TypeNavBouton.Vert);
                // The trailing 12 matches M024's {num:int} route and becomes its num parameter, so
                // the list on that page starts at 12.
                bloc.AddComponentParameter(28, "Href", "M024_ConObsBbInconscientFin/12");
                bloc.AddAttribute(29, "ChildContent", (RenderFragment)(bouton =>
                    bouton.AddContent(30, (MarkupString)M023_navbouton.Localized)));
                bloc.CloseComponent();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(31, "\r\n\r\n    ");

            // These two closing Precision blocks pass a Type and no text, so whatever they show
            // depends only on that type.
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
