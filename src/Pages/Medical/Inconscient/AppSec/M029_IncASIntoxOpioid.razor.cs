/*
 * Renders a fixed, localized instruction page as a Blazor component whose render tree is built by
 * hand in C# rather than from Razor markup. The constructor wraps each resource key in a
 * LocalizedString generator. That generator runs only when Localized is read, which matters
 * because _resourceManager is set by injection after construction. BuildRenderTree reads each
 * string while laying out the page: a title, then a content zone of precision notes, yellow boxes,
 * numbered white zones, two green navigation buttons, an emergency-call button and a modal.
 * Nothing changes after construction, so each render yields the same tree for the language
 * currently selected.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Data;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;


namespace Secourisme.Components.Pages.Medical.Inconscient.AppSec;

/// <summary>
/// The route has no parameters, so nothing on this page depends on the URL.
/// </summary>
[Route("/M029_IncASIntoxOpioid")]
public class M029_IncASIntoxOpioid : ComponentBase
{
    //STRINGLOC
    public LocalizedString M029_titre { get; }
    public LocalizedString M029_precision { get; }
    /// <summary>
    /// The box content is later cast to MarkupString, so its resource text is inserted as HTML, not
    /// as encoded text.
    /// </summary>
    public LocalizedString M029_boiteJaune1Titre { get; }
    public LocalizedString M029_boiteJaune1Contenu { get; }
    public LocalizedString M029_zoneblanc1Contenu { get; }
    public LocalizedString M029_navBoutonVert1 { get; }
    public LocalizedString M029_zoneblanc2Contenu { get; }
    public LocalizedString M029_boiteJaune2Contenu { get; }
    public LocalizedString M029_navBoutonVert2 { get; }
    /// <summary>
    /// These two feed the Mot-type Precision near the end of the page, as its label and its text.
    /// </summary>
    public LocalizedString M029_precisionMot { get; }
    public LocalizedString M029_precisionContenu { get; }

    /// <summary>
    /// Only wraps keys and performs no lookup. Each lambda closes over this instance and reads
    /// _resourceManager when it is called, which is after injection. Reading Localized here would
    /// reach a property that is still null. The title key is also read by M043_IncResAppSec, so
    /// editing that resource changes both titles.
    /// </summary>
    public M029_IncASIntoxOpioid()
    {
        M029_titre = new LocalizedString(() =>
        {
            // The ?? turns a null lookup into an empty string, so the MarkupString casts below
            // never receive null.
            return _resourceManager["Commun_IncResAppSec-titre"] ?? "";
        });

        M029_precision = new LocalizedString(() =>
        {
            return _resourceManager["M029_IncASIntoxOpioid-precision"] ?? "";
        });

        M029_boiteJaune1Titre = new LocalizedString(() =>
        {
            return _resourceManager["Commun-MedASIntoxOpioid-boitejaune-titre"] ?? "";
        });

        M029_boiteJaune1Contenu = new LocalizedString(() =>
        {
            return _resourceManager["Commun-MedASIntoxOpioid-boitejaune-contenu"] ?? "";
        });


        M029_zoneblanc1Contenu = new LocalizedString(() =>
        {
            return _resourceManager["M029_IncASIntoxOpioid-zoneblanc1-contenu"] ?? "";
        });


        M029_navBoutonVert1 = new LocalizedString(() =>
        {
            return _resourceManager["Commun-NavBtn-naloxone"] ?? "";
        });


        M029_zoneblanc2Contenu = new LocalizedString(() =>
        {
            return _resourceManager["M029_IncASIntoxOpioid-zoneblanc2-contenu"] ?? "";
        });

        M029_boiteJaune2Contenu = new LocalizedString(() =>
        {
            return _resourceManager["M029_IncASIntoxOpioid-boitejaune2-contenu"] ?? "";
        });

        M029_navBoutonVert2 = new LocalizedString(() =>
        {
            return _resourceManager["Commun-NavBtn-reancardioresp"] ?? "";
        });

        M029_precisionMot = new LocalizedString(() =>
        {
            return _resourceManager["Commun-note"] ?? "";
        });

        M029_precisionContenu = new LocalizedString(() =>
        {
            return _resourceManager["Commun-MedASIntoxOpioid-precision-contenu"] ?? "";
        });
    }
    
    //INJECT
    [Inject]
    IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
    [Inject]
    IJSRuntime JSRuntime { get; set; }
    [Inject]
    DBContext _context { get; set; }
    [Inject]
    ILocalizationResourceManager _resourceManager { get; set; }
    [Inject]
    NavigationManager _navigationManager { get; set; }

    /// <summary>
    /// The integers are sequence numbers that Blazor's diff uses to match frames between renders.
    /// Each call site must keep its own fixed number, and reusing or shuffling them makes the diff
    /// mismatch or rebuild content. The nested lambdas (titre, contenu, zone, boite, bouton) are
    /// RenderFragments run by the child components with their own builders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        // nomPage is passed as a fixed, non-localized string.
        builder.AddComponentParameter(1, "nomPage", "M029_IncASIntoxOpioid // b69.2");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            // The MarkupString cast makes the localized title raw HTML instead of encoded text.
            titre.AddContent(3, (MarkupString)M029_titre.Localized);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            // The Crochet-type Precision takes only Texte; the Mot-type one further down also
            // needs Mot.
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", M029_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n    ");

            contenu.OpenComponent<BoiteJaune>(11);
            contenu.AddComponentParameter(12, "Type", BoiteJaune.TypeBoiteJaune.H2);
            contenu.AddComponentParameter(13, "Titre", M029_boiteJaune1Titre.Localized);
            contenu.AddAttribute(14, "ChildContent", (RenderFragment)(boite =>
            {
                boite.AddContent(15, (MarkupString)M029_boiteJaune1Contenu.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(16, "\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(17);
            contenu.AddAttribute(18, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(19, "ol");
                // List items in the localized markup are numbered from 7, and the second white
                // zone starts at 9. These start values must be kept in line with the steps that
                // the two resource texts contain.
                zone.AddAttribute(20, "start", "7");
                zone.AddContent(21, (MarkupString)M029_zoneblanc1Contenu.Localized);
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(22, "\r\n    \r\n    ");

            // Wraps a single green button in the same div, ul and li classes as the second button
            // block. The three CloseElement calls after CloseComponent close li, ul and div, in
            // that order.
            contenu.OpenElement(23, "div");
            contenu.AddAttribute(24, "class", "app-question-reponses-liens mb-3");
            contenu.OpenElement(25, "ul");
            contenu.AddAttribute(26, "class", "nav flex-column row-gap-3");
            contenu.OpenElement(27, "li");
            contenu.AddAttribute(28, "class", "nav-item");
            contenu.OpenComponent<NavBouton>(29);
            contenu.AddComponentParameter(30, "Type", NavBouton.TypeNavBouton.Vert);
            // This page's own route name travels as the second path segment of the target.
            contenu.AddComponentParameter(31, "Href", "MT001_AdmNaloxone/M029_IncASIntoxOpioid");
            contenu.AddAttribute(32, "ChildContent", (RenderFragment)(bouton =>
            {
                // The label is added without MarkupString, so it is HTML-encoded, unlike the
                // markup blocks.
                bouton.AddContent(33, M029_navBoutonVert1.Localized);
            }));
            contenu.CloseComponent();
            contenu.CloseElement();
            contenu.CloseElement();
            contenu.CloseElement();
            contenu.AddMarkupContent(34, "\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(35);
            contenu.AddAttribute(36, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(37, "ol");
                zone.AddAttribute(38, "start", "9");
                zone.AddContent(39, (MarkupString)M029_zoneblanc2Contenu.Localized);
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(40, "\r\n\r\n    ");

            contenu.OpenComponent<BoiteJaune>(41);
            // The SansTitre type gets no Titre parameter, unlike the first box.
            contenu.AddComponentParameter(42, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
            contenu.AddAttribute(43, "ChildContent", (RenderFragment)(boite =>
            {
                boite.AddContent(44, (MarkupString)M029_boiteJaune2Contenu.Localized);
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(45, "\r\n    \r\n    ");

            contenu.OpenElement(46, "div");
            contenu.AddAttribute(47, "class", "app-question-reponses-liens mb-3");
            contenu.OpenElement(48, "ul");
            contenu.AddAttribute(49, "class", "nav flex-column row-gap-3");
            contenu.OpenElement(50, "li");
            contenu.AddAttribute(51, "class", "nav-item");
            contenu.OpenComponent<NavBouton>(52);
            contenu.AddComponentParameter(53, "Type", NavBouton.TypeNavBouton.Vert);
            contenu.AddComponentParameter(54, "Href", "MT002_ReanCardioResp/11");
            contenu.AddAttribute(55, "ChildContent", (RenderFragment)(bouton =>
            {
                bouton.AddContent(56, M029_navBoutonVert2.Localized);
            }));
            contenu.CloseComponent();
            contenu.CloseElement();
            contenu.CloseElement();
            contenu.CloseElement();
            contenu.AddMarkupContent(57, "\r\n\r\n    ");

            // Appel911 selects the button variant; this page passes it no text.
            contenu.OpenComponent<BoutonUrgence>(58);
            contenu.AddComponentParameter(59, "Type", BoutonUrgence.TypeBoutonUrgence.Appel911);
            contenu.CloseComponent();
            contenu.AddMarkupContent(60, "\r\n\r\n    ");

            contenu.OpenComponent<Precision>(61);
            contenu.AddComponentParameter(62, "Type", Precision.TypePrecision.Mot);
            contenu.AddComponentParameter(63, "Mot", M029_precisionMot.Localized);
            contenu.AddComponentParameter(64, "Texte", M029_precisionContenu.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(65, "\r\n\r\n    ");

            // The Oeil and ServicesPrehospitaliers precisions receive only a Type, so whatever
            // they show comes from the Precision component itself.
            contenu.OpenComponent<Precision>(66);
            contenu.AddComponentParameter(67, "Type", Precision.TypePrecision.Oeil);
            contenu.CloseComponent();
            contenu.AddMarkupContent(68, "\r\n    ");

            contenu.OpenComponent<Precision>(69);
            contenu.AddComponentParameter(70, "Type", Precision.TypePrecision.ServicesPrehospitaliers);
            contenu.CloseComponent();
            contenu.AddMarkupContent(71, "\r\n    ");

            // Rendered with only its Type; no state on this page controls it.
            contenu.OpenComponent<Modale>(72);
            contenu.AddComponentParameter(73, "Type", Modale.TypeModale.ABC);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
