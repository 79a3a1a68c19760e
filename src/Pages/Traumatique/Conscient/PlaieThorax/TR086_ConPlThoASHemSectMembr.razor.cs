/*
 * Renders a longer page in the same layout as TR084 and TR085: a heading, a Crochet note and a
 * subheading, then three white-zone lists numbered from 8, 9 and 11. The lists are separated by a
 * BoiteJaune navigation block and a Mot note. They are followed by a Base navigation block, the
 * EnAttendantSecours block and a ChocSignes Modale. Each of the two navigation blocks holds one
 * green button linking to another page. All thirteen texts are LocalizedString values built in the
 * constructor and looked up when BuildRenderTree reads Localized. Nothing changes after
 * construction, and the page handles no events.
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

[Route("/TR086_ConPlThoASHemSectMembr")]
public class TR086_ConPlThoASHemSectMembr : ComponentBase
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

    public LocalizedString TR086_titre { get; }
    public LocalizedString TR086_precision1 { get; }
    public LocalizedString TR086_soustitre { get; }
    public LocalizedString TR086_fondBlanc1Contenu { get; }
    public LocalizedString TR086_boiteJauneContenu { get; }
    public LocalizedString TR086_navBloc1Titre { get; }
    public LocalizedString TR086_navBouton1 { get; }
    public LocalizedString TR086_fondBlanc2Contenu { get; }
    public LocalizedString TR086_precisionMot { get; }
    public LocalizedString TR086_precision2Texte { get; }
    public LocalizedString TR086_fondBlanc3Contenu { get; }
    public LocalizedString TR086_navBloc2Titre { get; }
    public LocalizedString TR086_navBouton2 { get; }


    /// <summary>
    /// Lookups are deferred in lambdas because _resourceManager is injected after the constructor
    /// runs and is null here, and each ?? turns a null lookup into an empty string. Precision1 is
    /// the only key built from this page's name. The rest are Commun- keys, several of them also
    /// read by TR084 or TR085.
    /// </summary>
    public TR086_ConPlThoASHemSectMembr()
    {
        this.TR086_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        this.TR086_precision1 = new LocalizedString(() => _resourceManager["TR086_ConPlThoASHemSectMembr-precision1"] ?? "");
        this.TR086_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        this.TR086_fondBlanc1Contenu = new LocalizedString(() => _resourceManager["Commun-HemSectMembr-fondblanc1-contenu"] ?? "");
        this.TR086_boiteJauneContenu = new LocalizedString(() => _resourceManager["Commun-HemSectMembr-boitejaune-contenu"] ?? "");
        this.TR086_navBloc1Titre = new LocalizedString(() => _resourceManager["Commun-HemSectMembr-navbloc1-titre"] ?? "");
        // TR086_navBouton1 and TR086_navBouton2 read the same Commun-oui key through separate
        // instances, one per button.
        this.TR086_navBouton1 = new LocalizedString(() => _resourceManager["Commun-oui"] ?? "");
        this.TR086_fondBlanc2Contenu = new LocalizedString(() => _resourceManager["Commun-HemSectMembr-fondblanc2-contenu"] ?? "");
        this.TR086_precisionMot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
        this.TR086_precision2Texte = new LocalizedString(() => _resourceManager["Commun-HemSectMembr-precision2-texte"] ?? "");
        this.TR086_fondBlanc3Contenu = new LocalizedString(() => _resourceManager["Commun-HemSectMembr-fondblanc3-contenu"] ?? "");
        this.TR086_navBloc2Titre = new LocalizedString(() => _resourceManager["Commun-HemSectMembr-navbloc2-titre"] ?? "");
        this.TR086_navBouton2 = new LocalizedString(() => _resourceManager["Commun-oui"] ?? "");
    }

    /// <summary>
    /// Sequence numbers run from 0 to 64 as literals across the nested fragments. Inserting output
    /// means renumbering what follows, so the renderer keeps matching frames between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR086_ConPlThoASHemSectMembr // b99");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            titre.AddContent(3, (MarkupString)TR086_titre.Localized)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR086_precision1.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, (MarkupString)TR086_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(17, "ol");
                // The three lists start at fixed values 8, 9 and 11, so numbering does not carry
                // over from one zone to the next. For example, a second item added to this
                // resource would show as 9, and the next list would also start at 9.
                zone.AddAttribute(18, "start", "8");
                zone.AddContent(19, (MarkupString)TR086_fondBlanc1Contenu.Localized);
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");

            // This block uses Type BoiteJaune and, unlike the Base block further down, also
            // receives ContenuBoiteJaune. Parameters are matched by name, so their order here is
            // free, but keep their sequence numbers rising.
            contenu.OpenComponent<NavBoutonBloc>(21);
            contenu.AddComponentParameter(22, "Type", NavBoutonBloc.TypeNavBoutonBloc.BoiteJaune);
            contenu.AddComponentParameter(23, "Id", "nbb1");
            contenu.AddComponentParameter(24, "Titre", TR086_navBloc1Titre.Localized);
            contenu.AddComponentParameter(25, "ContenuBoiteJaune", TR086_boiteJauneContenu.Localized);
            contenu.AddAttribute(26, "ChildContent", (RenderFragment)(bloc =>
            {
                bloc.OpenComponent<NavBouton>(27);
                bloc.AddComponentParameter(28, "Type", NavBouton.TypeNavBouton.Vert);
                // The button in this block links to TRT001_InstGarrot, a route name given without
                // a leading slash. It must match that page's route text if either is renamed.
                bloc.AddComponentParameter(29, "Href", "TRT001_InstGarrot");
                bloc.AddAttribute(30, "ChildContent", (RenderFragment)(bouton =>
                    bouton.AddContent(31, (MarkupString)TR086_navBouton1.Localized)));
                bloc.CloseComponent();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(32, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(33);
            contenu.AddAttribute(34, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(35, "ol");
                zone.AddAttribute(36, "start", "9");
                zone.AddContent(37, (MarkupString)TR086_fondBlanc2Contenu.Localized);
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(38, "\r\n\r\n    ");

            // The Mot note receives both Mot and Texte, using the same Commun-note word as TR084
            // but this page's own Commun-HemSectMembr text.
            contenu.OpenComponent<Precision>(39);
            contenu.AddComponentParameter(40, "Type", Precision.TypePrecision.Mot);
            contenu.AddComponentParameter(41, "Mot", TR086_precisionMot.Localized);
            contenu.AddComponentParameter(42, "Texte", TR086_precision2Texte.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(43, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(44);
            contenu.AddAttribute(45, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(46, "ol");
                // Starting at 11 leaves room for items 9 and 10 in the second list. If that
                // resource holds a different number of items, this start has to be changed by
                // hand.
                zone.AddAttribute(47, "start", "11");
                zone.AddContent(48, (MarkupString)TR086_fondBlanc3Contenu.Localized);
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(49, "\r\n\r\n    ");

            // The second block repeats the Base pattern from TR085 with Id nbb2, distinct from the
            // first block's nbb1, and its fragment continues the outer numbering from 55 to 59.
            contenu.OpenComponent<NavBoutonBloc>(50);
            contenu.AddComponentParameter(51, "Titre", TR086_navBloc2Titre.Localized);
            contenu.AddComponentParameter(52, "Type", NavBoutonBloc.TypeNavBoutonBloc.Base);
            contenu.AddComponentParameter(53, "Id", "nbb2");
            contenu.AddAttribute(54, "ChildContent", (RenderFragment)(bloc =>
            {
                bloc.OpenComponent<NavBouton>(55);
                bloc.AddComponentParameter(56, "Type", NavBouton.TypeNavBouton.Vert);
                // This button leads to TR102_ConPlThoASHemSecMemEtatChocFin, and the string must
                // match that page's route text exactly.
                bloc.AddComponentParameter(57, "Href", "TR102_ConPlThoASHemSecMemEtatChocFin");
                bloc.AddAttribute(58, "ChildContent", (RenderFragment)(bouton =>
                    bouton.AddContent(59, (MarkupString)TR086_navBouton2.Localized)));
                bloc.CloseComponent();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(60, "\r\n\r\n    ");

            contenu.OpenComponent<EnAttendantSecours>(61);
            contenu.CloseComponent();
            contenu.AddMarkupContent(62, "\r\n\r\n    ");

            // The Modale is the last child of ZoneContenu and takes only its ChocSignes type, as
            // in TR085.
            contenu.OpenComponent<Modale>(63);
            contenu.AddComponentParameter(64, "Type", Modale.TypeModale.ChocSignes);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
