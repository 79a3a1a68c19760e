/*
 * Builds a routed Blazor page entirely in code, with no Razor markup. The constructor ties each
 * displayed text to one resource key. BuildRenderTree then renders a TitrePage followed by a
 * ZoneContenu whose child content comes from Contenu. Contenu stacks notes, a heading, three
 * numbered white panels, two navigation blocks with green buttons, a yellow box and two shared
 * components, with whitespace markup between them. The helpers Texte, ListeNumerotee and
 * BoutonVert return RenderFragments that read each text's Localized value only when they render.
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
[Route("/TR050_IncRespASHemSectMembr")]
public class TR050_IncRespASHemSectMembr : ComponentBase
{
    /// <summary>
    /// Whitespace markup placed between sibling blocks so the rendered HTML keeps the spacing a
    /// Razor template would produce.
    /// </summary>
    private const string Espace = "\r\n\r\n    ";

    [Inject]
    private Microsoft.Extensions.Localization.IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

    [Inject]
    private IJSRuntime JSRuntime { get; set; }

    [Inject]
    private DBContext _context { get; set; }

    /// <summary>
    /// Every LocalizedString lambda in the constructor reads its text through this manager.
    /// </summary>
    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; }

    [Inject]
    private NavigationManager _navigationManager { get; set; }

    /// <summary>
    /// Each property wraps the lookup of one resource key. Keys starting with "Commun" are shared
    /// with other pages, so editing their text changes those pages too.
    /// </summary>
    public LocalizedString TR050_titre { get; }
    public LocalizedString TR050_precision1 { get; }
    public LocalizedString TR050_soustitre { get; }
    public LocalizedString TR050_fondBlanc1Contenu { get; }
    public LocalizedString TR050_boiteJauneContenu { get; }
    public LocalizedString TR050_boiteJaune2Contenu { get; }
    public LocalizedString TR050_navBloc1Titre { get; }
    public LocalizedString TR050_navBouton1 { get; }
    public LocalizedString TR050_fondBlanc2Contenu { get; }
    public LocalizedString TR050_precisionMot { get; }
    public LocalizedString TR050_precision2Texte { get; }
    public LocalizedString TR050_fondBlanc3Contenu { get; }
    public LocalizedString TR050_navBloc2Titre { get; }
    public LocalizedString TR050_navBouton2 { get; }

    public TR050_IncRespASHemSectMembr()
    {
        // The lambdas capture this and read _resourceManager only when invoked. Blazor sets
        // injected properties after the constructor returns, so a direct lookup here would find
        // the manager null. A key that returns null renders as an empty string.
        TR050_titre = new LocalizedString(() => _resourceManager["Commun-trau-IncRespire"] ?? "");
        TR050_precision1 = new LocalizedString(() => _resourceManager["TR050_IncRespASHemSectMembr-precision1"] ?? "");
        TR050_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR050_fondBlanc1Contenu = new LocalizedString(() => _resourceManager["TR050_IncRespASHemSectMembr-fondblanc1-contenu"] ?? "");
        TR050_boiteJauneContenu = new LocalizedString(() => _resourceManager["Commun-HemSectMembr-boitejaune-contenu"] ?? "");
        TR050_navBloc1Titre = new LocalizedString(() => _resourceManager["Commun-HemSectMembr-navbloc1-titre"] ?? "");
        TR050_navBouton1 = new LocalizedString(() => _resourceManager["Commun-oui"] ?? "");
        TR050_fondBlanc2Contenu = new LocalizedString(() => _resourceManager["Commun-HemSectMembr-fondblanc2-contenu"] ?? "");
        TR050_precisionMot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
        TR050_precision2Texte = new LocalizedString(() => _resourceManager["Commun-HemSectMembr-precision2-texte"] ?? "");
        TR050_fondBlanc3Contenu = new LocalizedString(() => _resourceManager["Commun-HemSectMembr-fondblanc3-contenu"] ?? "");
        TR050_navBloc2Titre = new LocalizedString(() => _resourceManager["Commun-HemSectMembr-navbloc2-titre"] ?? "");
        // Uses the same "Commun-oui" key as TR050_navBouton1, so both buttons show identical text.
        TR050_navBouton2 = new LocalizedString(() => _resourceManager["Commun-oui"] ?? "");
        // It is assigned last even though it is declared earlier, which is harmless because
        // nothing is looked up before rendering.
        TR050_boiteJaune2Contenu = new LocalizedString(() => _resourceManager["Commun_IncRespASBrul-boitejaune-demeurer-pres"] ?? "");
    }

    /// <summary>
    /// Sequence numbers are fixed literals so Blazor's diff can match frames across renders. Each
    /// RenderFragment gets its own numbering, which is why Contenu and the helpers restart at 0.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR050_IncRespASHemSectMembr // b118");
        builder.AddAttribute(2, "ChildContent", Texte(TR050_titre));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(4);
        // The method group is cast to RenderFragment, so ZoneContenu calls Contenu with its own
        // builder when it renders its child content.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)Contenu);
        builder.CloseComponent();
    }

    private void Contenu(RenderTreeBuilder zone)
    {
        zone.OpenComponent<Precision>(0);
        zone.AddComponentParameter(1, "Type", Precision.TypePrecision.Crochet);
        zone.AddComponentParameter(2, "Texte", TR050_precision1.Localized);
        zone.CloseComponent();
        zone.AddMarkupContent(3, Espace);

        zone.OpenElement(4, "h2");
        zone.AddAttribute(5, "class", "app-fs-4");
        // The cast to MarkupString inserts the resource text as raw HTML instead of encoded text,
        // so the strings may carry tags.
        zone.AddContent(6, (MarkupString)TR050_soustitre.Localized);
        zone.CloseElement();
        zone.AddMarkupContent(7, Espace);

        zone.OpenComponent<ZoneFondBlanc>(8);
        // The ol start attribute makes the three panels' lists begin at 8, 10 and 12, so numbering
        // continues across panels separated by other blocks. If a panel's resource gains or loses
        // items, the later start values must be changed by hand.
        zone.AddAttribute(9, "ChildContent", ListeNumerotee("8", TR050_fondBlanc1Contenu));
        zone.CloseComponent();
        zone.AddMarkupContent(10, Espace);

        zone.OpenComponent<NavBoutonBloc>(11);
        zone.AddComponentParameter(12, "Type", NavBoutonBloc.TypeNavBoutonBloc.BoiteJaune);
        // The Ids "nbb1" and "nbb2" tell the two navigation blocks on this page apart.
        zone.AddComponentParameter(13, "Id", "nbb1");
        zone.AddComponentParameter(14, "Titre", TR050_navBloc1Titre.Localized);
        zone.AddComponentParameter(15, "ContenuBoiteJaune", TR050_boiteJauneContenu.Localized);
        // The green button's Href is the route name of the next page, passed without a leading
        // slash.
        zone.AddAttribute(16, "ChildContent", BoutonVert("TRT001_InstGarrot", TR050_navBouton1));
        zone.CloseComponent();
        zone.AddMarkupContent(17, Espace);

        zone.OpenComponent<ZoneFondBlanc>(18);
        zone.AddAttribute(19, "ChildContent", ListeNumerotee("10", TR050_fondBlanc2Contenu));
        zone.CloseComponent();
        zone.AddMarkupContent(20, Espace);

        zone.OpenComponent<Precision>(21);
        zone.AddComponentParameter(22, "Type", Precision.TypePrecision.Mot);
        zone.AddComponentParameter(23, "Mot", TR050_precisionMot.Localized);
        zone.AddComponentParameter(24, "Texte", TR050_precision2Texte.Localized);
        zone.CloseComponent();
        zone.AddMarkupContent(25, Espace);

        zone.OpenComponent<ZoneFondBlanc>(26);
        zone.AddAttribute(27, "ChildContent", ListeNumerotee("12", TR050_fondBlanc3Contenu));
        zone.CloseComponent();
        zone.AddMarkupContent(28, Espace);

        zone.OpenComponent<NavBoutonBloc>(29);
        zone.AddComponentParameter(30, "Titre", TR050_navBloc2Titre.Localized);
        zone.AddComponentParameter(31, "Type", NavBoutonBloc.TypeNavBoutonBloc.Base);
        zone.AddComponentParameter(32, "Id", "nbb2");
        zone.AddAttribute(33, "ChildContent", BoutonVert("TR074_IncASHemSecMemEtatChocFin", TR050_navBouton2));
        zone.CloseComponent();
        zone.AddMarkupContent(34, Espace);

        zone.OpenComponent<BoiteJaune>(35);
        zone.AddComponentParameter(36, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
        zone.AddAttribute(37, "ChildContent", Texte(TR050_boiteJaune2Contenu));
        zone.CloseComponent();
        zone.AddMarkupContent(38, "\r\n    ");

        zone.OpenComponent<EnAttendantSecours>(39);
        zone.CloseComponent();
        zone.AddMarkupContent(40, Espace);

        zone.OpenComponent<Modale>(41);
        zone.AddComponentParameter(42, "Type", Modale.TypeModale.ChocSignes);
        zone.CloseComponent();
    }

    /// <summary>
    /// Wraps a text in a fragment that reads Localized and emits it as raw markup.
    /// </summary>
    private static RenderFragment Texte(LocalizedString texte) =>
        b => b.AddContent(0, (MarkupString)texte.Localized);

    /// <summary>
    /// The resource text is placed directly inside the ol, so it is expected to supply its own li
    /// elements.
    /// </summary>
    private static RenderFragment ListeNumerotee(string debut, LocalizedString contenu) => b =>
    {
        b.OpenElement(0, "ol");
        b.AddAttribute(1, "start", debut);
        b.AddContent(2, (MarkupString)contenu.Localized);
        b.CloseElement();
    };

    /// <summary>
    /// Builds a green NavBouton pointing at href, with its label rendered through Texte.
    /// </summary>
    private static RenderFragment BoutonVert(string href, LocalizedString texte) => b =>
    {
        b.OpenComponent<NavBouton>(0);
        b.AddComponentParameter(1, "Type", NavBouton.TypeNavBouton.Vert);
        b.AddComponentParameter(2, "Href", href);
        b.AddAttribute(3, "ChildContent", Texte(texte));
        b.CloseComponent();
    };
}
