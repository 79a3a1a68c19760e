/*
 * Renders the tourniquet technique page as a hand-built Blazor render tree. It shows a title,
 * then, inside a content zone, a bracketed note, a yellow box, a white panel, a note introduced by
 * a separate word, and one button block. Each displayed string is a LocalizedString created in the
 * constructor from a resource key and resolved through Localized only while rendering, so each
 * render follows the current language.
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

namespace Secourisme.Components.Pages.Traumatique.Techniques_Trauma;

[Route("/TRT001_InstGarrot")]
public class TRT001_InstGarrot : ComponentBase
{
    [Inject]
    IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;

    [Inject]
    private IJSRuntime JSRuntime { get; set; } = default!;

    [Inject]
    private DBContext _context { get; set; } = default!;

    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; } = default!;

    [Inject]
    private NavigationManager _navigationManager { get; set; } = default!;

    // Titre de la page

    public LocalizedString TRT001_titre { get; }

    // TRT001_InstGarrot-precision1

    public LocalizedString TRT001_precision1 { get; }

    // TRT001_InstGarrot-boitejaune-contenu

    public LocalizedString TRT001_boiteJauneContenu { get; }

    // TRT001_InstGarrot-fondblanc-contenu

    public LocalizedString TRT001_fondBlancContenu { get; }

    // Commun-note

    public LocalizedString TRT001_precision2Mot { get; }

    // TRT001_InstGarrot-precision2-texte

    public LocalizedString TRT001_precision2Texte { get; }

    // TRT001_InstGarrot-navBouton

    public LocalizedString TRT001_navBouton { get; }

    /// <summary>
    /// Runs before injection, so the keys are only captured here. Reading _resourceManager at this
    /// point would hit a null reference because it is not set yet.
    /// </summary>
    public TRT001_InstGarrot()
    {
        TRT001_titre = Texte("TRT001_InstGarrot-titre");
        TRT001_precision1 = Texte("TRT001_InstGarrot-precision1");
        TRT001_boiteJauneContenu = Texte("TRT001_InstGarrot-boitejaune-contenu");
        TRT001_fondBlancContenu = Texte("TRT001_InstGarrot-fondblanc-contenu");
        TRT001_precision2Mot = Texte("Commun-note");
        TRT001_precision2Texte = Texte("TRT001_InstGarrot-precision2-texte");
        TRT001_navBouton = Texte("TRT001_InstGarrot-navBouton");
    }

    /// <summary>
    /// Uses the same deferred lookup as TR001_ProbTrau: the delegate reads _resourceManager only
    /// when Localized is evaluated, and a null result becomes an empty string.
    /// </summary>
    private LocalizedString Texte(string cle) => new LocalizedString(() => _resourceManager[cle] ?? "");

    /// <summary>
    /// MarkupString lets the resource text carry HTML that is rendered as markup; the sequence
    /// number belongs to the child builder that runs the fragment.
    /// </summary>
    private static RenderFragment Markup(int sequence, LocalizedString texte) =>
        builder => builder.AddContent(sequence, new MarkupString(texte.Localized));

    /// <summary>
    /// Sequence numbers are fixed literals, 0 to 6 here and 7 onward in RenderContenu. Keep them
    /// constant and increasing in source order so the renderer can match frames between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TRT001_InstGarrot // b124");
        builder.AddAttribute(2, "ChildContent", Markup(3, TRT001_titre));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", new RenderFragment(RenderContenu));
        builder.CloseComponent();
    }

    private void RenderContenu(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Precision>(7);
        builder.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
        builder.AddComponentParameter(9, "Texte", TRT001_precision1.Localized);
        builder.CloseComponent();
        builder.AddMarkupContent(10, "\r\n\r\n    ");

        builder.OpenComponent<BoiteJaune>(11);
        builder.AddComponentParameter(12, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
        builder.AddAttribute(13, "ChildContent", Markup(14, TRT001_boiteJauneContenu));
        builder.CloseComponent();
        builder.AddMarkupContent(15, "\r\n\r\n    ");

        builder.OpenComponent<ZoneFondBlanc>(16);
        // Unlike the panels on TR001_ProbTrau, this white panel receives the resource markup
        // directly as its child content, with no ol wrapper around it.
        builder.AddAttribute(17, "ChildContent", Markup(18, TRT001_fondBlancContenu));
        builder.CloseComponent();
        builder.AddMarkupContent(19, "\r\n\r\n    ");

        builder.OpenComponent<Precision>(20);
        builder.AddComponentParameter(21, "Type", Precision.TypePrecision.Mot);
        builder.AddComponentParameter(22, "Mot", TRT001_precision2Mot.Localized);
        builder.AddComponentParameter(23, "Texte", TRT001_precision2Texte.Localized);
        builder.CloseComponent();
        builder.AddMarkupContent(24, "\r\n\r\n    ");

        builder.OpenComponent<NavBoutonBloc>(25);
        builder.AddComponentParameter(26, "Type", NavBoutonBloc.TypeNavBoutonBloc.BaseSansTitre);
        builder.AddComponentParameter(27, "Id", "nbb1");
        builder.AddAttribute(28, "ChildContent", new RenderFragment(boutons =>
        {
            boutons.OpenComponent<NavBouton>(29);
            // Unlike the answer buttons on TR001_ProbTrau, no Href is passed here; this button
            // gets only a type and its markup label.
            boutons.AddComponentParameter(30, "Type", NavBouton.TypeNavBouton.VertRetourArriere);
            boutons.AddAttribute(31, "ChildContent", Markup(32, TRT001_navBouton));
            boutons.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
