/*
 * Builds a fixed instruction page in code rather than markup. It renders a TitrePage, then a
 * ZoneContenu that holds, in this order: a Crochet-type Precision, an accordion, a heading, a
 * white zone with an ordered list, a yellow box, a Mot-type Precision, a question block whose one
 * answer links to M043_IncResAppSec, and EnAttendantSecours. Every visible text is a
 * LocalizedString created in the constructor. Each one looks up a single resource key through the
 * injected resource manager at render time.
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
using static Secourisme.Components.Composants.Accordeon;
using static Secourisme.Components.Composants.BoiteJaune;
using static Secourisme.Components.Composants.NavBouton;
using static Secourisme.Components.Composants.NavReponseBloc;
using static Secourisme.Components.Composants.Precision;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Medical;

/// <summary>
/// The route has no parameters, so every visit builds the same tree, and only the current resource
/// language changes the text.
/// </summary>
[Route("/M032_IncRespire")]
public class M032_IncRespire : ComponentBase
{
    [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
    [Inject] private IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] private DBContext _context { get; set; } = default!;
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; } = default!;
    [Inject] private NavigationManager _navigationManager { get; set; } = default!;

    public LocalizedString M032_accordTitre { get; }
    public LocalizedString M032_accordTextes { get; }
    public LocalizedString M032_titre { get; }
    public LocalizedString M032_precision { get; }
    public LocalizedString M032_sousTitre { get; }
    public LocalizedString M032_textes { get; }
    public LocalizedString M032_question1 { get; }
    public LocalizedString M032_question1Continuer { get; }
    public LocalizedString M032_precisionMot { get; }
    public LocalizedString M032_precisionTexte { get; }
    public LocalizedString M032_boiteJauneContenu { get; }

    /// <summary>
    /// Each lambda captures this and reads _resourceManager only when Localized is evaluated.
    /// Blazor fills [Inject] properties after the constructor runs, so a direct lookup here would
    /// find the manager still null. Because the lookup repeats on every read, a language switch
    /// shows on the next render. A null lookup result becomes an empty string.
    /// </summary>
    public M032_IncRespire()
    {
        M032_accordTitre = new LocalizedString(() => _resourceManager["Commun-signes-symptomes"] ?? "");
        M032_accordTextes = new LocalizedString(() => _resourceManager["M032_IncRespire-accord-textes"] ?? "");
        M032_titre = new LocalizedString(() => _resourceManager["Commun_IncResAppSec-titre"] ?? "");
        M032_precision = new LocalizedString(() => _resourceManager["M032_IncRespire-precision"] ?? "");
        M032_sousTitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        M032_textes = new LocalizedString(() => _resourceManager["M032_IncRespire-textes"] ?? "");
        M032_question1 =
            new LocalizedString(() => _resourceManager["Commun-SiEtatPersonneLePermet"] ?? "");
        M032_question1Continuer = new LocalizedString(() => _resourceManager["Commun-continuer"] ?? "");
        M032_precisionMot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
        M032_precisionTexte =
            new LocalizedString(() => _resourceManager["Commun-IncRespire-precision-texte"] ?? "");
        M032_boiteJauneContenu =
            new LocalizedString(() => _resourceManager["M032_IncRespire-boitejaune-contenu"] ?? "");
    }

    /// <summary>
    /// Sequence numbers are fixed per source position so Blazor's diff can match nodes between
    /// renders. They only need to rise in source order, so gaps such as 4 and 10 are harmless.
    /// Every Open call must be paired with a Close.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "M032_IncRespire // b67");
        // Casting to MarkupString inserts the resource text as raw HTML instead of escaped text,
        // so tags in the translation render as elements.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            titre.AddContent(3, (MarkupString)M032_titre.Localized)));
        builder.CloseComponent();

        // The lambda is not run here. ZoneContenu invokes it when it renders its child content,
        // passing its own builder as contenu.
        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", M032_precision.Localized);
            contenu.CloseComponent();

            contenu.OpenComponent<Accordeon>(11);
            contenu.AddComponentParameter(12, "Type", TypeAccordeon.BaseNumero);
            contenu.AddComponentParameter(13, "Id", "accordeon1");
            contenu.AddComponentParameter(14, "Numerotation", "");
            contenu.AddComponentParameter(15, "Titre", M032_accordTitre.Localized);
            contenu.AddAttribute(16, "ChildContent", (RenderFragment)(accordeon =>
                accordeon.AddContent(17, (MarkupString)M032_accordTextes.Localized)));
            contenu.CloseComponent();

            // Unlike most texts on this page, the subtitle is added without a MarkupString cast,
            // so it is escaped and any markup in it would show literally.
            contenu.OpenElement(19, "h2");
            contenu.AddAttribute(20, "class", "app-fs-4");
            contenu.AddContent(21, M032_sousTitre.Localized);
            contenu.CloseElement();

            contenu.OpenComponent<ZoneFondBlanc>(23);
            contenu.AddAttribute(24, "ChildContent", (RenderFragment)(zone =>
            {
                // With start set to 5, the browser numbers the list items from 5. The items come
                // from the resource markup, which becomes children of the ol.
                zone.OpenElement(25, "ol");
                zone.AddAttribute(26, "start", "5");
                zone.AddContent(27, (MarkupString)M032_textes.Localized);
                zone.CloseElement();
            }));
            contenu.CloseComponent();

            contenu.OpenComponent<BoiteJaune>(29);
            contenu.AddComponentParameter(30, "Type", TypeBoiteJaune.SansTitre);
            contenu.AddAttribute(31, "ChildContent", (RenderFragment)(boite =>
                boite.AddContent(32, (MarkupString)M032_boiteJauneContenu.Localized)));
            contenu.CloseComponent();

            contenu.OpenComponent<Precision>(34);
            contenu.AddComponentParameter(35, "Type", TypePrecision.Mot);
            contenu.AddComponentParameter(36, "Mot", M032_precisionMot.Localized);
            contenu.AddComponentParameter(37, "Texte", M032_precisionTexte.Localized);
            contenu.CloseComponent();

            // The block holds one NavReponse, whose relative Href names M043_IncResAppSec.
            contenu.OpenComponent<NavReponseBloc>(39);
            contenu.AddComponentParameter(40, "Type", TypeNavReponseBloc.Base);
            contenu.AddComponentParameter(41, "QuestionLigne1", M032_question1.Localized);
            contenu.AddComponentParameter(42, "AvecPrecisionContinuer", false);
            contenu.AddAttribute(43, "ChildContent", (RenderFragment)(bloc =>
            {
                bloc.OpenComponent<NavReponse>(44);
                bloc.AddComponentParameter(45, "Type", NavReponse.TypeNavReponse.Base);
                bloc.AddComponentParameter(46, "Texte", M032_question1Continuer.Localized);
                bloc.AddComponentParameter(47, "Href", "M043_IncResAppSec");
                bloc.CloseComponent();
            }));
            contenu.CloseComponent();

            // Takes no parameters and is placed last inside the content zone.
            contenu.OpenComponent<EnAttendantSecours>(49);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
