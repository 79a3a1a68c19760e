/*
 * Renders a question page with a title and precision, an intervention subheading, and an ordered
 * list starting at 6 in a white zone. A yes/no NavReponseBloc follows, and its answers route
 * onward. Yes leads to M014_ConObstEnfExpulseFin with 8 as its num, so that page continues its
 * list at 8. No leads to M017_ConObsEnfSSonNonExpulse with no parameter. All texts are
 * LocalizedString wrappers set in the constructor and read during BuildRenderTree, after
 * _resourceManager has been injected.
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
/// No route parameters are declared, so the list start and both answer targets are fixed in the
/// render code.
/// </summary>
[Route("/M016_ConObsEnfSansSon")]
public class M016_ConObsEnfSansSon : ComponentBase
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

    public LocalizedString M016_titre { get; }

    public LocalizedString M016_precision { get; }

    public LocalizedString M016_soustitre { get; }

    public LocalizedString M016_zoneblanc { get; }

    public LocalizedString M016_question { get; }

    public LocalizedString M016_navreponse1 { get; }

    public LocalizedString M016_navreponse2 { get; }

    /// <summary>
    /// The lookups are deferred in lambdas, since injection happens after the constructor has run.
    /// The two answer labels reuse the shared Commun-oui and Commun-non keys, and the subheading
    /// reuses Commun-intervention, so changes to those entries affect other pages too. A null
    /// result becomes an empty string.
    /// </summary>
    public  M016_ConObsEnfSansSon()
    {
        M016_titre = new LocalizedString(() => { return _resourceManager["M016_ConObsEnfSansSon-titre"] ?? ""; });
        M016_precision = new LocalizedString(() => { return _resourceManager["M016_ConObsEnfSansSon-precision"] ?? ""; });
        M016_soustitre = new LocalizedString(() => { return _resourceManager["Commun-intervention"] ?? ""; });
        M016_zoneblanc = new LocalizedString(() => { return _resourceManager["M016_ConObsEnfSansSon-zoneblanc-contenu"] ?? ""; });
        M016_question = new LocalizedString(() => { return _resourceManager["M016_ConObsEnfSansSon-question"] ?? ""; });
        M016_navreponse1 = new LocalizedString(() => { return _resourceManager["Commun-oui"] ?? ""; });
        M016_navreponse2 = new LocalizedString(() => { return _resourceManager["Commun-non"] ?? ""; });
    }

    /// <summary>
    /// The hard-coded sequence numbers, from 0 to 34, identify each node for diffing. Keep them
    /// unique and in order when adding nodes, including inside the nested answer fragment.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "M016_ConObsEnfSansSon // b30");
        builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
        {
            titre.AddContent(3, new MarkupString(M016_titre.Localized));
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", new RenderFragment(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", M016_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, new MarkupString(M016_soustitre.Localized));
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", new RenderFragment(zone =>
            {
                zone.OpenElement(17, "ol");
                // The list numbering starts at 6 on this page, while the yes branch hands 8 to
                // M014 for its own list.
                zone.AddAttribute(18, "start", "6");
                zone.AddContent(19, new MarkupString(M016_zoneblanc.Localized));
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");

            // AvecPrecisionContinuer is set to true and QuestionLigne1 carries the question text.
            // What these two produce on screen is decided inside NavReponseBloc.
            contenu.OpenComponent<NavReponseBloc>(21);
            contenu.AddComponentParameter(22, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
            contenu.AddComponentParameter(23, "QuestionLigne1", M016_question.Localized);
            contenu.AddComponentParameter(24, "AvecPrecisionContinuer", true);
            contenu.AddAttribute(25, "ChildContent", new RenderFragment(reponses =>
            {
                // Both answers use the Base type and differ only in their label and target. They
                // are passed to the block in this order, yes first and then no.
                reponses.OpenComponent<NavReponse>(26);
                reponses.AddComponentParameter(27, "Type", NavReponse.TypeNavReponse.Base);
                reponses.AddComponentParameter(28, "Texte", M016_navreponse1.Localized);
                // For the yes answer, the /8 segment satisfies M014's {num:int} route, so num
                // becomes 8 and its ol renders start="8".
                reponses.AddComponentParameter(29, "Href", "M014_ConObstEnfExpulseFin/8");
                reponses.CloseComponent();
                reponses.AddMarkupContent(30, "\r\n            ");

                reponses.OpenComponent<NavReponse>(31);
                reponses.AddComponentParameter(32, "Type", NavReponse.TypeNavReponse.Base);
                reponses.AddComponentParameter(33, "Texte", M016_navreponse2.Localized);
                // The no answer uses a plain route with no number attached, so no list start is
                // passed on.
                reponses.AddComponentParameter(34, "Href", "M017_ConObsEnfSSonNonExpulse");
                reponses.CloseComponent();
            }));
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

}
