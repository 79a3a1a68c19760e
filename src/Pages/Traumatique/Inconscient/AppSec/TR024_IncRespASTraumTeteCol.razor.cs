/*
 * Builds, with RenderTreeBuilder, the page served at /TR024_IncRespASTraumTeteCol. The page shows
 * a title, a crochet precision, an h2 subtitle and a white zone with an ordered list numbered from
 * 7. A yellow-box NavBoutonBloc follows, with two green buttons pointing to TRT002_ImmoPlan and
 * TRT003_ImmoMat, then an untitled yellow box and the EnAttendantSecours component. Texts come
 * from LocalizedString lambdas that read the injected resource manager only at render time. The
 * two button labels go in as plain, encoded text, while the other resource texts are cast to
 * MarkupString.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using static Secourisme.Components.Composants.BoiteJaune;
using static Secourisme.Components.Composants.NavBouton;
using static Secourisme.Components.Composants.NavBoutonBloc;
using static Secourisme.Components.Composants.Precision;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Traumatique.Inconscient.AppSec;


[Route("/TR024_IncRespASTraumTeteCol")]
public class TR024_IncRespASTraumTeteCol : ComponentBase
{
    [Inject] IStringLocalizer<Resources.Languages.Recherche> _rechercheLocalizer { get; set; }

    [Inject] private IJSRuntime JSRuntime { get; set; }

    [Inject] private DBContext _context { get; set; }
    /// <summary>
    /// Injection assigns this property after construction, so only the deferred lambdas below may
    /// use it.
    /// </summary>
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; }

    [Inject] private NavigationManager _navigationManager { get; set; }

    public LocalizedString TR024_titre { get; }
    public LocalizedString TR024_precision1 { get; }
    public LocalizedString TR024_soustitre { get; }
    public LocalizedString TR024_fondBlancContenu { get; }
    public LocalizedString TR024_boiteJauneSurTitre { get; }
    public LocalizedString TR024_boiteJauneContenu { get; }
    public LocalizedString TR024_navBouton1 { get; }
    public LocalizedString TR024_navBouton2 { get; }
    public LocalizedString TR024_boiteJaune2Contenu { get; }

    public TR024_IncRespASTraumTeteCol()
    {
        // Every lambda substitutes an empty string when the indexer returns null, so nothing below
        // receives null text.
        TR024_titre = new LocalizedString(() => _resourceManager["Commun-trau-IncRespire"] ?? "");
        TR024_precision1 = new LocalizedString(() => _resourceManager["TR024_IncRespASTraumTeteCol-precision1"] ?? "");
        TR024_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR024_fondBlancContenu = new LocalizedString(() => _resourceManager["TR024_IncRespASTraumTeteCol-fondBlanc-contenu"] ?? "");
        TR024_boiteJauneSurTitre = new LocalizedString(() => _resourceManager["Commun-TraumTeteCol-boitejaune-surtitre"] ?? "");
        TR024_boiteJauneContenu = new LocalizedString(() => _resourceManager["Commun-TraumTeteCol-boitejaune-contenu"] ?? "");
        TR024_navBouton1 = new LocalizedString(() => _resourceManager["Commun-TraumTeteCol-navbouton1"] ?? "");
        TR024_navBouton2 = new LocalizedString(() => _resourceManager["Commun-TraumTeteCol-navbouton2"] ?? "");
        TR024_boiteJaune2Contenu = new LocalizedString(() => _resourceManager["Commun_IncRespASBrul-boitejaune-demeurer-pres"] ?? "");
    }

    /// <summary>
    /// Sequence numbers 0 to 44 are constant literals in rising order, which Blazor's diffing
    /// depends on; added frames need fresh fixed numbers.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR024_IncRespASTraumTeteCol // b120");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            // The MarkupString cast emits the resource text unencoded, so tags inside it render as
            // HTML.
            titre.AddContent(3, (MarkupString)TR024_titre.Localized);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR024_precision1.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, (MarkupString)TR024_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", (RenderFragment)(fondBlanc =>
            {
                fondBlanc.OpenElement(17, "ol");
                // Numbering of the resource-supplied list items begins at 7 rather than 1.
                fondBlanc.AddAttribute(18, "start", "7");
                fondBlanc.AddContent(19, (MarkupString)TR024_fondBlancContenu.Localized);
                fondBlanc.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");

            contenu.OpenComponent<NavBoutonBloc>(21);
            // With the BoiteJaune type, the title and the yellow-box text are passed as
            // parameters, and ChildContent carries only the two buttons.
            contenu.AddComponentParameter(22, "Type", NavBoutonBloc.TypeNavBoutonBloc.BoiteJaune);
            contenu.AddComponentParameter(23, "Id", "nbb1");
            contenu.AddComponentParameter(24, "Titre", TR024_boiteJauneSurTitre.Localized);
            contenu.AddComponentParameter(25, "ContenuBoiteJaune", TR024_boiteJauneContenu.Localized);
            contenu.AddAttribute(26, "ChildContent", (RenderFragment)(boutons =>
            {
                boutons.OpenComponent<NavBouton>(27);
                boutons.AddComponentParameter(28, "Type", NavBouton.TypeNavBouton.Vert);
                boutons.AddComponentParameter(29, "Href", "TRT002_ImmoPlan");
                boutons.AddAttribute(30, "ChildContent", (RenderFragment)(bouton =>
                {
                    // Unlike the other texts, this label has no MarkupString cast, so the renderer
                    // HTML-encodes it and any tags would appear as literal text.
                    bouton.AddContent(31, TR024_navBouton1.Localized);
                }));
                boutons.CloseComponent();
                boutons.AddMarkupContent(32, "\r\n        ");

                boutons.OpenComponent<NavBouton>(33);
                boutons.AddComponentParameter(34, "Type", NavBouton.TypeNavBouton.Vert);
                boutons.AddComponentParameter(35, "Href", "TRT003_ImmoMat");
                boutons.AddAttribute(36, "ChildContent", (RenderFragment)(bouton =>
                {
                    bouton.AddContent(37, TR024_navBouton2.Localized);
                }));
                boutons.CloseComponent();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(38, "\r\n\r\n    ");

            contenu.OpenComponent<BoiteJaune>(39);
            // SansTitre is chosen and no title parameter is passed, so only the child content is
            // supplied.
            contenu.AddComponentParameter(40, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
            contenu.AddAttribute(41, "ChildContent", (RenderFragment)(boiteJaune =>
            {
                boiteJaune.AddContent(42, (MarkupString)TR024_boiteJaune2Contenu.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(43, "\r\n    ");

            // EnAttendantSecours is opened and closed with no parameters or child content, so this
            // page supplies nothing to it.
            contenu.OpenComponent<EnAttendantSecours>(44);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
