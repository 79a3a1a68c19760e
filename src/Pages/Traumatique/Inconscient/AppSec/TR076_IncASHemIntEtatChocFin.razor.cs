/*
 * Renders a routed page whose texts come almost entirely from shared Commun keys, so it shows the
 * same wording as other pages using those keys. Only the bracket note has a page-specific key. The
 * constructor wraps each key in a LocalizedString lookup that is deferred until render, and
 * BuildRenderTree places them in order: a title and note, a subtitle, a yellow box, a white box
 * with an ordered list starting at 12, a word-prefixed note, a second yellow box and the closing
 * EnAttendantSecours block. The page offers no answer links.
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
using System;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Traumatique.Inconscient.AppSec;

[Route("/TR076_IncASHemIntEtatChocFin")]
public class TR076_IncASHemIntEtatChocFin : ComponentBase
{
    #region services

    [Inject]
    private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

    [Inject]
    private IJSRuntime JSRuntime { get; set; }

    [Inject]
    private DBContext _context { get; set; }

    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; }

    [Inject]
    private NavigationManager _navigationManager { get; set; }

    #endregion services

    #region variables

    public LocalizedString TR076_titre { get; }
    public LocalizedString TR076_precision { get; }
    public LocalizedString TR076_soustitre { get; }
    public LocalizedString TR076_boiteJaune1Contenu { get; }
    public LocalizedString TR076_fondBlancContenu { get; }
    public LocalizedString TR076_precisionMot { get; }
    public LocalizedString TR076_precision2Texte { get; }
    public LocalizedString TR076_boiteJaune2Contenu { get; }

    #endregion variables

    #region constructeur
    /// <summary>
    /// The lookups are deferred because injection happens after construction. Changing a Commun
    /// key's resource text changes every page that reads it.
    /// </summary>
    public TR076_IncASHemIntEtatChocFin()
    {
        // The page title reuses a shared key instead of a TR076-specific one.
        TR076_titre = new LocalizedString(() => _resourceManager["Commun-trau-IncRespire"] ?? "");
        TR076_precision = new LocalizedString(() => _resourceManager["TR076_IncASHemIntEtatChocFin-precision"] ?? "");
        TR076_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR076_boiteJaune1Contenu = new LocalizedString(() => _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "");
        TR076_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_AppSec-HemEtatChocFin-fondBlanc2-contenu"] ?? "");
        TR076_precisionMot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
        TR076_precision2Texte = new LocalizedString(() => _resourceManager["Commun_AppSec-RienBoireManger"] ?? "");
        TR076_boiteJaune2Contenu = new LocalizedString(() => _resourceManager["Commun_IncResp-boitejaune-demeurer-urgence-DEA"] ?? "");
    }

    #endregion constructeur

    #region affichage

    /// <summary>
    /// Sequence numbers 0 to 36 follow source order. Any inserted node needs a number that keeps
    /// them unique and ordered.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "TR076_IncASHemIntEtatChocFin // b115.1");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            titre.AddContent(3, (MarkupString)TR076_titre.Localized);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR076_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, (MarkupString)TR076_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            contenu.OpenComponent<BoiteJaune>(15);
            // SansTitre is used with only ChildContent and no overtitle parameter, unlike the
            // SurTitre box in TR004_ConDiffAbc.
            contenu.AddComponentParameter(16, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
            contenu.AddAttribute(17, "ChildContent", (RenderFragment)(boite =>
            {
                boite.AddContent(18, (MarkupString)TR076_boiteJaune1Contenu.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(19, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(20);
            contenu.AddAttribute(21, "ChildContent", (RenderFragment)(fondBlanc =>
            {
                fondBlanc.OpenElement(22, "ol");
                // Numbering starts at 12, so list items in the shared white-box markup are
                // numbered 12 and onward on this page.
                fondBlanc.AddAttribute(23, "start", "12");
                fondBlanc.AddContent(24, (MarkupString)TR076_fondBlancContenu.Localized);
                fondBlanc.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(25, "\r\n\r\n    ");

            contenu.OpenComponent<Precision>(26);
            // The Mot type is given both a Mot word and a Texte, while the Crochet note above
            // passes only Texte.
            contenu.AddComponentParameter(27, "Type", Precision.TypePrecision.Mot);
            contenu.AddComponentParameter(28, "Mot", TR076_precisionMot.Localized);
            contenu.AddComponentParameter(29, "Texte", TR076_precision2Texte.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(30, "\r\n\r\n    ");

            // The second yellow box repeats the SansTitre pattern with its own shared resource
            // text.
            contenu.OpenComponent<BoiteJaune>(31);
            contenu.AddComponentParameter(32, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
            contenu.AddAttribute(33, "ChildContent", (RenderFragment)(boite =>
            {
                boite.AddContent(34, (MarkupString)TR076_boiteJaune2Contenu.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(35, "\r\n\r\n    ");

            // EnAttendantSecours is added without parameters as the final element of the content
            // zone, as on the TR004_ConDiffAbc page.
            contenu.OpenComponent<EnAttendantSecours>(36);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    #endregion affichage
}
