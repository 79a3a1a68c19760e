/*
 * Builds the closing page for this case as a render tree written directly in C#, without Razor
 * markup. The constructor binds each text to a resource key through a LocalizedString. Its lambda
 * reads the injected resource manager only when Localized is read, so the texts can be declared
 * before injection. BuildRenderTree places the title and a content zone. ContenuPage fills that
 * zone with yellow boxes, the intervention subtitle, the numbered list from ListeIntervention and
 * two dialogs, and Fragment turns a text into child content rendered as raw HTML.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;

namespace Secourisme.Components.Pages.Medical.Inconscient.AppSec;

/// <summary>
/// This page has a single fixed path and takes no route parameters.
/// </summary>
[Route("/M028_IncASIntoxTravailFin")]
public class M028_IncASIntoxTravailFin : ComponentBase
{
    // Textes déclarés et initialisés aux gestionnaire des langues
    public LocalizedString M028_titre { get; }
    public LocalizedString M028_precision { get; }
    public LocalizedString M028_boiteJaune1Titre { get; }
    public LocalizedString M028_boiteJaune1Contenu { get; }
    public LocalizedString M028_soustitre { get; }
    public LocalizedString M028_zoneblancContenu { get; }
    public LocalizedString M028_boiteJaune2Titre { get; }
    public LocalizedString M028_boiteJaune2Contenu { get; }
    public LocalizedString M028_boiteJaune3Contenu { get; }
    public LocalizedString M028_modaleCyanureTitre { get; }
    public LocalizedString M028_modaleCyanureContenu { get; }

    /// <summary>
    /// This constructor only creates closures. Injected properties are set after construction, so
    /// _resourceManager is still null here, and reading any Localized value now would throw. A null
    /// from the indexer becomes an empty string through the ?? operator. Commun-intervention is
    /// also read by the M027 page, so editing that resource changes both pages.
    /// </summary>
    public M028_IncASIntoxTravailFin()
    {
        M028_titre = new LocalizedString(() => { return
            _resourceManager["Commun_IncResAppSec-titre"] ?? ""; });
        M028_precision = new LocalizedString(() => { return
            _resourceManager["M028_IncASIntoxTravailFin-precision"] ?? ""; });
        M028_boiteJaune1Titre = new LocalizedString(() => { return
            _resourceManager["Commun_MedASIntoxTravailFin-boitejaune1-titre"] ?? ""; });
        M028_boiteJaune1Contenu = new LocalizedString(() => { return
            _resourceManager["Commun_MedASIntoxTravailFin-boitejaune1-contenu"] ?? ""; });
        M028_soustitre = new LocalizedString(() => { return
            _resourceManager["Commun-intervention"] ?? ""; });
        M028_zoneblancContenu = new LocalizedString(() => { return 
            _resourceManager["Commun_MedASIntoxTravailFin-zoneblanc-contenu"] ?? ""; });
        M028_boiteJaune2Titre = new LocalizedString(() => { return
            _resourceManager["Commun_MedASIntoxTravailFin-boitejaune2-titre"] ?? ""; });
        M028_boiteJaune2Contenu = new LocalizedString(() => { return
            _resourceManager["Commun_MedASIntoxTravailFin-boitejaune2-contenu"] ?? ""; });
        M028_boiteJaune3Contenu = new LocalizedString(() => { return
            _resourceManager["M028_IncASIntoxTravailFin-boitejaune3-contenu"] ?? ""; });
        M028_modaleCyanureTitre = new LocalizedString(() => { return
            _resourceManager["ModaleCyanure-titre"] ?? ""; });
        M028_modaleCyanureContenu = new LocalizedString(() => { return
            _resourceManager["ModaleCyanure-contenu"] ?? ""; });
    }

    // Structure de la page
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers are literals that increase within this method. Blazor's diff relies on
        // them to match nodes between renders, so a new node needs its own number.
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "M028_IncASIntoxTravailFin // b69.1");
        builder.AddAttribute(2, "ChildContent", Fragment(M028_titre));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(4);
        // The method group is cast to RenderFragment and runs with its own sequence space. That is
        // why ContenuPage starts again at 0.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)ContenuPage);
        builder.CloseComponent();
    }

    private void ContenuPage(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Precision>(0);
        builder.AddComponentParameter(1, "Type", Precision.TypePrecision.Crochet);
        // Texte receives the string read during this render, whereas the ChildContent fragments
        // read their text only when the child renders.
        builder.AddComponentParameter(2, "Texte", M028_precision.Localized);
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n\r\n    ");
        builder.OpenComponent<BoiteJaune>(4);
        builder.AddComponentParameter(5, "Type", BoiteJaune.TypeBoiteJaune.H2);
        builder.AddComponentParameter(6, "Titre", M028_boiteJaune1Titre.Localized);
        builder.AddAttribute(7, "ChildContent", Fragment(M028_boiteJaune1Contenu));
        builder.CloseComponent();
        builder.AddMarkupContent(8, "\r\n\r\n    ");
        builder.OpenElement(9, "h2");
        builder.AddAttribute(10, "class", "app-fs-4");
        // The subtitle is added as a plain string, so Blazor HTML-encodes it. The same key is cast
        // to MarkupString on the M027 page.
        builder.AddContent(11, M028_soustitre.Localized);
        builder.CloseElement();
        builder.AddMarkupContent(12, "\r\n\r\n    ");
        builder.OpenComponent<ZoneFondBlanc>(13);
        builder.AddAttribute(14, "ChildContent", (RenderFragment)ListeIntervention);
        builder.CloseComponent();
        builder.AddMarkupContent(15, "\r\n\r\n    ");
        builder.OpenComponent<BoiteJaune>(16);
        builder.AddComponentParameter(17, "Type", BoiteJaune.TypeBoiteJaune.H2);
        builder.AddComponentParameter(18, "Titre", M028_boiteJaune2Titre.Localized);
        builder.AddAttribute(19, "ChildContent", Fragment(M028_boiteJaune2Contenu));
        builder.CloseComponent();
        builder.AddMarkupContent(20, "\r\n\r\n    ");
        builder.OpenComponent<BoiteJaune>(21);
        // With the SansTitre type, this box receives only content and no Titre parameter.
        builder.AddComponentParameter(22, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
        builder.AddAttribute(23, "ChildContent", Fragment(M028_boiteJaune3Contenu));
        builder.CloseComponent();
        builder.AddMarkupContent(24, "\r\n\r\n    ");
        builder.OpenComponent<EnAttendantSecours>(25);
        builder.CloseComponent();
        builder.AddMarkupContent(26, "\r\n\r\n    ");
        // This dialog gets its Id, title and body from this page. The Decontamination dialog below
        // is given only its type.
        builder.OpenComponent<Modale>(27);
        builder.AddComponentParameter(28, "Type", Modale.TypeModale.Base);
        builder.AddComponentParameter(29, "Id", "modaleCyanure");
        builder.AddComponentParameter(30, "Titre", M028_modaleCyanureTitre.Localized);
        builder.AddAttribute(31, "ChildContent", Fragment(M028_modaleCyanureContenu));
        builder.CloseComponent();
        builder.AddMarkupContent(32, "\r\n    ");
        builder.OpenComponent<Modale>(33);
        builder.AddComponentParameter(34, "Type", Modale.TypeModale.Decontamination);
        builder.CloseComponent();
    }

    private void ListeIntervention(RenderTreeBuilder builder)
    {
        // Numbering starts at 7. The resource is cast to MarkupString, so its markup is inserted
        // unescaped, and any list items must come from that markup.
        builder.OpenElement(0, "ol");
        builder.AddAttribute(1, "start", "7");
        builder.AddContent(2, (MarkupString)M028_zoneblancContenu.Localized);
        builder.CloseElement();
    }

    /// <summary>
    /// Returns a fragment that reads texte.Localized each time it renders, not when it is created,
    /// and inserts the text as raw HTML.
    /// </summary>
    private static RenderFragment Fragment(LocalizedString texte) =>
        builder => builder.AddContent(0, (MarkupString)texte.Localized);

    // Instanciation des services (si modif, penser à ajouter les modifs dans le constructeur)
    #region Instanciation
    [Inject]
    Microsoft.Extensions.Localization.IStringLocalizer<Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
    [Inject]
    private IJSRuntime JSRuntime { get; set; }
    [Inject]
    private DBContext _context { get; set; }
    /// <summary>
    /// Every LocalizedString lambda above reads this service, so it must be injected before the
    /// first render.
    /// </summary>
    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; }
    [Inject]
    private NavigationManager _navigationManager { get; set; }
    #endregion
}
