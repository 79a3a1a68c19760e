/*
 * Builds a routed Blazor page in code: a TitrePage title, then a ZoneContenu filled by Contenu.
 * Contenu renders a note, a heading, one numbered white panel, one navigation block with a green
 * button, a yellow box, and the EnAttendantSecours and Modale components. Here the panel and the
 * button are written as inline lambdas instead of shared helpers. All texts come from resource
 * keys that are looked up only when a fragment renders.
 */
using Secourisme.Components.Layout;
using Secourisme.Components.Composants;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using LocalizationResourceManager.Maui;

namespace Secourisme.Components.Pages.Traumatique.Inconscient.AppSec;

/// <summary>
/// Makes the component a routable page at this path.
/// </summary>
[Route("/TR051_IncRespASHemEvisc")]
public class TR051_IncRespASHemEvisc : ComponentBase
{
    /// <summary>
    /// Whitespace markup placed between sibling blocks to reproduce template spacing in the output.
    /// </summary>
    private const string Espace = "\r\n\r\n    ";

    [Inject]
    private Microsoft.Extensions.Localization.IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

    [Inject]
    private IJSRuntime JSRuntime { get; set; }

    [Inject]
    private DBContext _context { get; set; }

    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; }

    [Inject]
    private NavigationManager _navigationManager { get; set; }

    public LocalizedString TR051_titre { get; }
    public LocalizedString TR051_precision { get; }
    public LocalizedString TR051_soustitre { get; }
    public LocalizedString TR051_fondBlancContenu { get; }
    public LocalizedString TR051_boiteJauneContenu { get; }
    public LocalizedString TR051_navBlocTitre { get; }
    public LocalizedString TR051_navBouton { get; }

    /// <summary>
    /// Each lambda reads _resourceManager only when invoked, after Blazor has injected it, because
    /// the property is still null while the constructor runs. A missing value falls back to an
    /// empty string.
    /// </summary>
    public TR051_IncRespASHemEvisc()
    {
        TR051_titre = new LocalizedString(() => _resourceManager["Commun-trau-IncRespire"] ?? "");
        TR051_precision = new LocalizedString(() => _resourceManager["TR051_IncRespASHemEvisc-precision"] ?? "");
        TR051_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR051_fondBlancContenu = new LocalizedString(() => _resourceManager["TR051_IncRespASHemInterv-fondblanc1-contenu"] ?? "");
        // This box text comes from a shared key, so other pages using it change with it.
        TR051_boiteJauneContenu = new LocalizedString(() => _resourceManager["Commun_IncResp-boitejaune-demeurer-pres-sans-couvrir"] ?? "");
        TR051_navBlocTitre = new LocalizedString(() => _resourceManager["Commun-Hemoragie-navbloc2-titre"] ?? "");
        TR051_navBouton = new LocalizedString(() => _resourceManager["Commun-oui"] ?? "");
    }

    /// <summary>
    /// Literal sequence numbers keep frames stable for Blazor's diff between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR051_IncRespASHemInterv // b119");
        builder.AddAttribute(2, "ChildContent", Texte(TR051_titre));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(4);
        // Casting the method group makes Contenu a RenderFragment that ZoneContenu invokes with
        // its own builder.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)Contenu);
        builder.CloseComponent();
    }

    private void Contenu(RenderTreeBuilder zone)
    {
        zone.OpenComponent<Precision>(0);
        zone.AddComponentParameter(1, "Type", Precision.TypePrecision.Crochet);
        zone.AddComponentParameter(2, "Texte", TR051_precision.Localized);
        zone.CloseComponent();
        zone.AddMarkupContent(3, Espace);

        zone.OpenElement(4, "h2");
        zone.AddAttribute(5, "class", "app-fs-4");
        // The MarkupString cast emits the heading text as HTML without encoding.
        zone.AddContent(6, (MarkupString)TR051_soustitre.Localized);
        zone.CloseElement();
        zone.AddMarkupContent(7, Espace);

        zone.OpenComponent<ZoneFondBlanc>(8);
        // The explicit RenderFragment cast is needed because a lambda has no type of its own.
        // Without it the call cannot bind to the AddAttribute overload that takes a fragment.
        zone.AddAttribute(9, "ChildContent", (RenderFragment)(b =>
        {
            b.OpenElement(0, "ol");
            // Numbering in this list starts at 8, so the resource's first li item is shown as step
            // 8.
            b.AddAttribute(1, "start", "8");
            b.AddContent(2, (MarkupString)TR051_fondBlancContenu.Localized);
            b.CloseElement();
        }));
        zone.CloseComponent();
        zone.AddMarkupContent(10, Espace);

        zone.OpenComponent<NavBoutonBloc>(11);
        // Unlike the blocks in TR050, no Id parameter is passed to this block.
        zone.AddComponentParameter(12, "Type", NavBoutonBloc.TypeNavBoutonBloc.Base);
        zone.AddComponentParameter(13, "Titre", TR051_navBlocTitre.Localized);
        zone.AddAttribute(14, "ChildContent", (RenderFragment)(b =>
        {
            b.OpenComponent<NavBouton>(0);
            b.AddComponentParameter(1, "Type", NavBouton.TypeNavBouton.Vert);
            // The button targets the next page by its route name, without a leading slash.
            b.AddComponentParameter(2, "Href", "TR075_IncASHemEviscEtatChocFin");
            b.AddAttribute(3, "ChildContent", Texte(TR051_navBouton));
            b.CloseComponent();
        }));
        zone.CloseComponent();
        zone.AddMarkupContent(15, Espace);

        zone.OpenComponent<BoiteJaune>(16);
        zone.AddComponentParameter(17, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
        zone.AddAttribute(18, "ChildContent", Texte(TR051_boiteJauneContenu));
        zone.CloseComponent();
        zone.AddMarkupContent(19, Espace);

        zone.OpenComponent<EnAttendantSecours>(20);
        zone.CloseComponent();
        zone.AddMarkupContent(21, Espace);

        zone.OpenComponent<Modale>(22);
        zone.AddComponentParameter(23, "Type", Modale.TypeModale.ChocSignes);
        zone.CloseComponent();
    }

    /// <summary>
    /// A private copy of the same helper in TR050: it reads Localized when the fragment renders and
    /// inserts it as raw markup.
    /// </summary>
    private static RenderFragment Texte(LocalizedString texte) =>
        b => b.AddContent(0, (MarkupString)texte.Localized);
}
