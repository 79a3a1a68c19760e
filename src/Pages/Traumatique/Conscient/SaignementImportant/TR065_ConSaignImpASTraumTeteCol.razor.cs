/*
 * Builds a routed Blazor page entirely from localized resource text. In order, it shows a title, a
 * bracketed note, a collapsible section, an intervention heading, a numbered list, a yellow box
 * holding two navigation buttons, a warning note and a closing EnAttendantSecours block. The
 * constructor wraps each resource key in a LocalizedString whose lambda reads _resourceManager
 * only when Localized is read. That read happens in BuildRenderTree, after the framework has
 * injected the properties. The page keeps no state and handles no events, and every render rereads
 * the texts, so the current language applies.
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

namespace Secourisme.Components.Pages.Traumatique.Conscient.SaignementImportant;

/// <summary>
/// Path that Blazor matches to show this component.
/// </summary>
[Route("/TR065_ConSaignImpASTraumTeteCol")]
public class TR065_ConSaignImpASTraumTeteCol : ComponentBase
{

    /// <summary>
    /// Each text property holds a generator rather than a fixed string, and reading Localized runs
    /// the lookup again, so a language change needs no new instance.
    /// </summary>
    public LocalizedString TR065_titre { get; }
    public LocalizedString TR065_precision1 { get; }
    public LocalizedString TR065_accordeonTitre { get; }
    public LocalizedString TR065_accordeonContenu { get; }
    public LocalizedString TR065_soustitre { get; }
    public LocalizedString TR065_fondBlancContenu { get; }
    public LocalizedString TR065_boiteJauneSurTitre { get; }
    public LocalizedString TR065_boiteJauneContenu { get; }
    public LocalizedString TR065_navBouton1 { get; }
    public LocalizedString TR065_navBouton2 { get; }
    public LocalizedString TR065_precision2Texte { get; }

    #region Déclarations 

    [Inject] IStringLocalizer<Secourisme.Resources.Languages.Recherche>? _rechercheLocalizer { get; set; }
    [Inject] IJSRuntime? JSRuntime { get; set; }
    [Inject] DBContext? _context { get; set; }
    /// <summary>
    /// Source of every text on the page. It is still unset while the constructor runs and is filled
    /// by injection before the first render, which is why every lookup sits inside a lambda instead
    /// of running in the constructor.
    /// </summary>
    [Inject] LocalizationResourceManager.Maui.ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] NavigationManager _navigationManager { get; set; }



    #endregion
    public TR065_ConSaignImpASTraumTeteCol()
	{
        #region Texte guestion Accordeon

        // Keys starting with Commun- are also read by the other pages here, so editing such a
        // resource changes them too. A missing key gives an empty string through ?? rather than
        // null.
        TR065_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        TR065_precision1 = new LocalizedString(() => _resourceManager["TR065_ConSaignImpASTraumTeteCol-precision1"] ?? "");
        // There is no ?? here: if the lookup returns null, string concatenation treats it as empty
        // and the title becomes an empty bold element.
        TR065_accordeonTitre = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
        TR065_accordeonContenu = new LocalizedString(() => _resourceManager["Commun-TraumTeteCol-accordeon-contenu"] ?? "");
        TR065_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR065_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun-TraumTeteCol-fondBlanc-contenu"] ?? "");
        TR065_boiteJauneSurTitre = new LocalizedString(() => _resourceManager["Commun-TraumTeteCol-boitejaune-surtitre"] ?? "");
        TR065_boiteJauneContenu = new LocalizedString(() => _resourceManager["Commun-TraumTeteCol-boitejaune-contenu"] ?? "");
        TR065_navBouton1 = new LocalizedString(() => _resourceManager["Commun-TraumTeteCol-navbouton1"] ?? "");
        TR065_navBouton2 = new LocalizedString(() => _resourceManager["Commun-TraumTeteCol-navbouton2"] ?? "");
        TR065_precision2Texte = new LocalizedString(() => _resourceManager["Commun-repondre"] ?? "");


        #endregion
    }

    /// <summary>
    /// Sequence numbers are fixed literals that Blazor uses to match nodes between renders. They
    /// keep increasing through nested fragments, 0 to 50 here, so an inserted element needs its own
    /// unused numbers that keep this order.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        // The page name string is handed to TitrePage exactly as written.
        builder.AddComponentParameter(1, "nomPage", "TR065_ConSaignImpASTraumTeteCol // b101");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            // The MarkupString cast renders the resource text as HTML, so tags stored in the
            // resource become elements instead of visible text.
            titre.AddContent(3, (MarkupString)TR065_titre.Localized);
        }));
        builder.CloseComponent();
        // Literal whitespace between blocks, as a Razor template would emit it.
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR065_precision1.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenComponent<Accordeon>(11);
            contenu.AddComponentParameter(12, "Type", Accordeon.TypeAccordeon.Base);
            contenu.AddComponentParameter(13, "Id", "accordeonSignesEtSymptomes");
            contenu.AddComponentParameter(14, "Titre", TR065_accordeonTitre.Localized);
            contenu.AddAttribute(15, "ChildContent", (RenderFragment)(accordeon =>
            {
                accordeon.AddContent(16, (MarkupString)TR065_accordeonContenu.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(17, "\r\n\r\n    ");

            contenu.OpenElement(18, "h2");
            contenu.AddAttribute(19, "class", "app-fs-4");
            contenu.AddContent(20, (MarkupString)TR065_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(21, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(22);
            contenu.AddAttribute(23, "ChildContent", (RenderFragment)(fondBlanc =>
            {
                fondBlanc.OpenElement(24, "ol");
                // start=10 numbers the list items supplied inside the resource text from 10, so
                // the first item shows as 10 and the next as 11.
                fondBlanc.AddAttribute(25, "start", "10");
                fondBlanc.AddContent(26, (MarkupString)TR065_fondBlancContenu.Localized);
                fondBlanc.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(27, "\r\n    \r\n    ");

            contenu.OpenComponent<NavBoutonBloc>(28);
            contenu.AddComponentParameter(29, "Type", NavBoutonBloc.TypeNavBoutonBloc.BoiteJaune);
            contenu.AddComponentParameter(30, "Id", "nbb1");
            // The yellow box gets its heading and body as parameters, while the two buttons below
            // are passed as its child content.
            contenu.AddComponentParameter(31, "Titre", TR065_boiteJauneSurTitre.Localized);
            contenu.AddComponentParameter(32, "ContenuBoiteJaune", TR065_boiteJauneContenu.Localized);
            contenu.AddAttribute(33, "ChildContent", (RenderFragment)(bloc =>
            {
                bloc.OpenComponent<NavBouton>(34);
                bloc.AddComponentParameter(35, "Type", NavBouton.TypeNavBouton.Vert);
                // Href values are route names written without a leading slash: the first button
                // leads to TRT002_ImmoPlan, the second to TRT003_ImmoMat.
                bloc.AddComponentParameter(36, "Href", "TRT002_ImmoPlan");
                bloc.AddAttribute(37, "ChildContent", (RenderFragment)(bouton =>
                {
                    // Unlike the other texts, button labels are added without a MarkupString cast,
                    // so any tags in the resource appear escaped as plain text.
                    bouton.AddContent(38, TR065_navBouton1.Localized);
                }));
                bloc.CloseComponent();
                bloc.AddMarkupContent(39, "\r\n        ");

                bloc.OpenComponent<NavBouton>(40);
                bloc.AddComponentParameter(41, "Type", NavBouton.TypeNavBouton.Vert);
                bloc.AddComponentParameter(42, "Href", "TRT003_ImmoMat");
                bloc.AddAttribute(43, "ChildContent", (RenderFragment)(bouton =>
                {
                    bouton.AddContent(44, TR065_navBouton2.Localized);
                }));
                bloc.CloseComponent();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(45, "\r\n\r\n    ");

            contenu.OpenComponent<Precision>(46);
            // Exclamation style, in contrast to the Crochet style of the first note.
            contenu.AddComponentParameter(47, "Type", Precision.TypePrecision.Exclamation);
            contenu.AddComponentParameter(48, "Texte", TR065_precision2Texte.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(49, "\r\n\r\n    ");

            // Closing block, rendered with no parameters.
            contenu.OpenComponent<EnAttendantSecours>(50);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

}
