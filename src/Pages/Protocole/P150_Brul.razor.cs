/*
 * Builds the protocol page served at /P150_Brul by writing the render tree by hand. It renders a
 * TitrePage header, then inside ZoneContenu and ZoneFondBlanc two icons, a signs-and-symptoms
 * heading and paragraph, and an ordered list of three step texts with the middle one inside a
 * Lettre component. The constructor only wraps resource lookups in LocalizedString lambdas, and
 * these run when BuildRenderTree reads Localized, after injection has supplied _resourceManager.
 * Most text is emitted as raw HTML through MarkupString.
 */
using Secourisme.Components.Layout;
using Secourisme.Components.Composants;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Secourisme.Data;
using Microsoft.Extensions.Localization;
using Secourisme.Resources.Languages;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

/// <summary>
/// Page Protocole Brûlure
/// </summary>
namespace Secourisme.Components.Pages.Protocole;

/// <summary>
/// Page Procole de secours Brûlure
/// </summary>
/// <remarks>
/// Créé le 11/05/2024
/// Modifié le 23/02/2025
/// </remarks>
[Route("/P150_Brul")]
public class P150_Brul : ComponentBase
{

    #region Déclaration des localisations

    public LocalizedString P150_titre { get; }
    public LocalizedString P150_protoc { get; }

    public LocalizedString P150_sstitre_sign_sym { get; }
    public LocalizedString P150_sign_sym { get; }

    /// <summary>
    /// The step texts come from keys contenu1 to contenu3 and are shown before, inside and after
    /// the Lettre block respectively.
    /// </summary>
    public LocalizedString P150_interv1 { get; }
    public LocalizedString P150_intervL { get; }
    public LocalizedString P150_interv2 { get; }

    public LocalizedString P140_precision_mot { get; }
    public LocalizedString P140_precision_texte { get; }

    LocalizedString accessibiliteImageSecurite { get; }

    LocalizedString accessibiliteImageGants { get; }

    LocalizedString accessibiliteImageMasque { get; }

    /// <summary>
    /// Only stores lambdas; a lookup here would meet a null _resourceManager because injection
    /// happens after construction.
    /// </summary>
    public P150_Brul()
    {
        P150_titre = new LocalizedString(() => _resourceManager["P150_Brul-titre"] ?? "");
        P150_protoc = new LocalizedString(() => _resourceManager["P150_Brul-protoc"] ?? "");
        // No ?? on this lookup: a missing key is concatenated as empty and gives "<b></b>".
        P150_sstitre_sign_sym = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
        P150_sign_sym = new LocalizedString(() => _resourceManager["P150_Brul-sign-symp"] ?? "");
        P150_interv1 = new LocalizedString(() => _resourceManager["P150_Brul-fondblanc-contenu1"] ?? "");
        P150_intervL = new LocalizedString(() => _resourceManager["P150_Brul-fondblanc-contenu2"] ?? "");
        // Each ?? "" turns a missing key into an empty string, so the MarkupString stays empty
        // rather than null.
        P150_interv2 = new LocalizedString(() => _resourceManager["P150_Brul-fondblanc-contenu3"] ?? "");

        // Alt texts for the icons; they are private and are read only while the page renders.
        accessibiliteImageSecurite = new LocalizedString(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
        accessibiliteImageGants = new LocalizedString(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
        accessibiliteImageMasque = new LocalizedString(() => _resourceManager["accessibilite_texte_Masque"] ?? "");

    }
    #endregion
    /// <summary>
    /// Variable pour la gestion de la langue
    /// </summary>
    [Inject] IStringLocalizer<Recherche>? _rechercheLocalizer { get; set; }

    /// <summary>
    /// Variable pour le lien avec le code Javascript pour la modale
    /// </summary>
    [Inject] IJSRuntime JSRuntime { get; set; }

    /// <summary>
    /// Variable pour le lien avec la base de données Data et la table 'item'
    /// </summary>
    [Inject] DBContext? _context { get; set; }

    /// <summary>
    /// Variable d'injection de localisation
    /// </summary>
    [Inject] ILocalizationResourceManager _resourceManager { get; set; } = default!;

    /// <summary>
    /// Variable pour la navigation
    /// </summary>
    [Inject] NavigationManager _navigationManager { get; set; }

    /// <summary>
    /// Construction de l'affichage de la page
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // TitrePage gets the route name as nomPage and a ChildContent with the title followed by a
        // span for the protocol label.
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "P150_Brul");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            // MarkupString lets tags in the resource entry reach the page unencoded.
            titre.AddContent(3, new MarkupString(P150_titre.Localized));
            titre.AddMarkupContent(4, "\r\n    ");
            titre.OpenElement(5, "span");
            titre.AddContent(6, new MarkupString(P150_protoc.Localized));
            titre.CloseElement();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(7, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(8);
        builder.AddAttribute(9, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<ZoneFondBlanc>(10);
            contenu.AddAttribute(11, "ChildContent", (RenderFragment)(fondBlanc =>
            {
                // Symboles de sécurité et de gants
                fondBlanc.OpenElement(12, "p");
                fondBlanc.OpenElement(13, "img");
                fondBlanc.AddAttribute(14, "src", "img/icone-attention-securite.svg");
                // The alt value is passed as an attribute string, so it is encoded rather than
                // rendered as markup.
                fondBlanc.AddAttribute(15, "alt", accessibiliteImageSecurite.Localized);
                fondBlanc.AddAttribute(16, "class", "app-symboles-image");
                fondBlanc.CloseElement();
                fondBlanc.AddMarkupContent(17, "\r\n            ");
                fondBlanc.OpenElement(18, "img");
                fondBlanc.AddAttribute(19, "src", "img/icone-gant.svg");
                fondBlanc.AddAttribute(20, "alt", accessibiliteImageGants.Localized);
                fondBlanc.AddAttribute(21, "class", "app-symboles-image");
                fondBlanc.CloseElement();
                // This second CloseElement closes the paragraph around both images.
                fondBlanc.CloseElement();
                fondBlanc.AddMarkupContent(22, "\r\n\r\n        ");

                // Signes et symptômes
                fondBlanc.OpenElement(23, "h2");
                fondBlanc.AddAttribute(24, "class", "app-fs-2");
                fondBlanc.AddContent(25, new MarkupString(P150_sstitre_sign_sym.Localized));
                fondBlanc.CloseElement();
                fondBlanc.AddMarkupContent(26, "\r\n        ");
                fondBlanc.OpenElement(27, "p");
                fondBlanc.AddContent(28, new MarkupString(P150_sign_sym.Localized));
                fondBlanc.CloseElement();
                fondBlanc.AddMarkupContent(29, "\r\n        ");

                // Étapes d'intervention
                fondBlanc.OpenElement(30, "ol");
                // The ol gets resource markup directly; the code opens no li, so list structure
                // depends on the entries.
                fondBlanc.AddContent(31, new MarkupString(P150_interv1.Localized));
                fondBlanc.AddMarkupContent(32, "\r\n            ");
                // Lettre with type L wraps the middle step as its child content.
                fondBlanc.OpenComponent<Lettre>(33);
                fondBlanc.AddComponentParameter(34, "Type", Lettre.LettreType.L);
                fondBlanc.AddAttribute(35, "ChildContent", (RenderFragment)(lettre =>
                {
                    lettre.AddContent(36, new MarkupString(P150_intervL.Localized));
                }));
                fondBlanc.CloseComponent();
                // The final step uses fixed sequence numbers 37 and 38, continuing after the 36
                // used inside the Lettre fragment.
                fondBlanc.AddMarkupContent(37, "\r\n            ");
                fondBlanc.AddContent(38, new MarkupString(P150_interv2.Localized));
                // Closes the ol; nothing follows it inside ZoneFondBlanc.
                fondBlanc.CloseElement();
            }));
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
