/*
 * Renders the page at /M055_IncASIntox, which asks a question and offers two answers that each
 * point to another page. After the title and a bracketed precision, it shows an accordion whose
 * body holds the signs and symptoms as raw HTML. It then shows a NavReponseBloc whose two
 * NavReponse children each receive a text and an Href. All texts are LocalizedString lookups
 * against the injected resource manager, evaluated when rendering reads them. The page keeps no
 * state of its own and passes the target of each answer to the NavReponse components.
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

namespace Secourisme.Components.Pages.Medical.Inconscient.AppSec;

/// <summary>
/// The route is "/M055_IncASIntox", built from the class name, so links to this page depend on the
/// name staying the same.
/// </summary>
[Route("/" + nameof(M055_IncASIntox))]
public class M055_IncASIntox : ComponentBase
{
    #region Traduction
    public LocalizedString M055_titre { get; }
    public LocalizedString M055_precision { get; }
    public LocalizedString M055_accordeonTitre { get; }
    public LocalizedString M055_accordeonContenu { get; }
    public LocalizedString M055_question { get; }
    public LocalizedString M055_reponse1 { get; }
    public LocalizedString M055_reponse2 { get; }

    public M055_IncASIntox()
    {
        this.M055_titre = new LocalizedString(() => this._resourceManager["Commun_IncResAppSec-titre"] ?? "");
        // The precision reuses a key with another page's prefix, so its text is whatever that
        // entry holds.
        this.M055_precision = new LocalizedString(() => this._resourceManager["M038_ConASIntox-precision"] ?? "");
        // Unlike the other lookups, this one has no ?? "". Interpolating a null gives empty text,
        // so a missing key still yields the string "<b></b>" and never null. The bold tags come
        // from here, not from the resource.
        this.M055_accordeonTitre = new LocalizedString(() => $"<b>{this._resourceManager["Commun-signes-symptomes"]}</b>");
        this.M055_accordeonContenu = new LocalizedString(() => this._resourceManager["Commun-MedASIntox-accordeon-contenu"] ?? "");
        this.M055_question = new LocalizedString(() => this._resourceManager["Commun-MedASIntox-question"] ?? "");
        this.M055_reponse1 = new LocalizedString(() => this._resourceManager["Commun-MedASIntox-reponse1"] ?? "");
        this.M055_reponse2 = new LocalizedString(() => this._resourceManager["Commun-MedASIntox-reponse2"] ?? "");
    }
    #endregion

    // Rendu de la page
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The sequence numbers run from 0 to 31 across all nested fragments and must stay fixed so
        // the renderer can diff this page between renders.
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "M055_IncASIntox // b69");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            titre.AddContent(3, (MarkupString)this.M055_titre.Localized);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", this.M055_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenComponent<Accordeon>(11);
            contenu.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
            // The Id is a fixed literal, so every render of this page gives the accordion the same
            // identifier.
            contenu.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
            contenu.AddComponentParameter(14, "Titre", this.M055_accordeonTitre.Localized);
            contenu.AddAttribute(15, "ChildContent", (RenderFragment)(accordeon =>
            {
                // The accordion body is cast to MarkupString, so the resource entry's HTML, such
                // as lists of signs, is inserted without escaping.
                accordeon.AddContent(16, (MarkupString)this.M055_accordeonContenu.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(17, "\r\n\r\n    ");

            contenu.OpenComponent<NavReponseBloc>(18);
            contenu.AddComponentParameter(19, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
            contenu.AddComponentParameter(20, "AvecPrecisionContinuer", true);
            contenu.AddComponentParameter(21, "QuestionLigne1", this.M055_question.Localized);
            contenu.AddAttribute(22, "ChildContent", (RenderFragment)(reponses =>
            {
                reponses.OpenComponent<NavReponse>(23);
                reponses.AddComponentParameter(24, "Type", NavReponse.TypeNavReponse.Base);
                reponses.AddComponentParameter(25, "Texte", this.M055_reponse1.Localized);
                // Href values are plain strings, so they are not checked against any class or
                // route at compile time. The first answer targets "M028_IncASIntoxTravailFin" and
                // the second targets "M029_IncASIntoxOpioid".
                reponses.AddComponentParameter(26, "Href", "M028_IncASIntoxTravailFin");
                reponses.CloseComponent();
                reponses.AddMarkupContent(27, "\r\n            ");

                reponses.OpenComponent<NavReponse>(28);
                reponses.AddComponentParameter(29, "Type", NavReponse.TypeNavReponse.Base);
                reponses.AddComponentParameter(30, "Texte", this.M055_reponse2.Localized);
                reponses.AddComponentParameter(31, "Href", "M029_IncASIntoxOpioid");
                reponses.CloseComponent();
            }));
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

    // Injections de services
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
    [Inject] IJSRuntime JSRuntime { get; set; }
    [Inject] DBContext _context { get; set; }
    /// <summary>
    /// This is the only injected service that the rendering reads, through the seven
    /// LocalizedString lambdas, so it must be set before the first render.
    /// </summary>
    [Inject] ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] NavigationManager _navigationManager { get; set; }
}
