/*
 * Builds the protocol page served at /P140_BlessYeux by writing the render tree by hand. It
 * renders a TitrePage header, then inside ZoneContenu and ZoneFondBlanc two icons, a
 * signs-and-symptoms heading and paragraph, a three-part ordered list, and a Precision note at the
 * end. Text comes from LocalizedString properties whose lambdas the constructor creates but which
 * run only when BuildRenderTree reads Localized, once _resourceManager has been injected. Most
 * entries are wrapped in MarkupString and so are emitted as raw HTML.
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
/// Page Protocole Bles a l'oeil
/// </summary>
namespace Secourisme.Components.Pages.Protocole;

/// <summary>
/// Page Procole de secours Bles a l'oeil
/// </summary>
/// <remarks>
/// Créé le 11/05/2024
/// Modifié le 23/02/2025
/// </remarks>
[Route("/P140_BlessYeux")]
public class P140_BlessYeux : ComponentBase
{

    #region Déclaration des localisations

    public LocalizedString P140_titre { get; }
    public LocalizedString P140_protoc { get; }

    public LocalizedString P140_sstitre_sign_sym { get; }
    public LocalizedString P140_sign_sym { get; }

    /// <summary>
    /// The three step texts are read from the keys contenu1 to contenu3: the first comes before the
    /// Lettre block, the second goes inside it, and the third follows it.
    /// </summary>
    public LocalizedString P140_interv1 { get; }
    public LocalizedString P140_intervL { get; }
    public LocalizedString P140_interv2 { get; }

    /// <summary>
    /// Label and body of the note passed to Precision after the step list; the label uses the
    /// shared Commun-note key.
    /// </summary>
    public LocalizedString P140_precision_mot { get; }
    public LocalizedString P140_precision_texte { get; }

    LocalizedString accessibiliteImageSecurite { get; }

    LocalizedString accessibiliteImageGants { get; }

    LocalizedString accessibiliteImageMasque { get; }

    /// <summary>
    /// Only stores lambdas. Injected properties are set after construction, so _resourceManager is
    /// read only when Localized is evaluated at render time.
    /// </summary>
    public P140_BlessYeux()
    {
        P140_titre = new LocalizedString(() => _resourceManager["P140_BlessYeux-titre"] ?? "");
        P140_protoc = new LocalizedString(() => _resourceManager["P140_BlessYeux-protoc"] ?? "");
        // Without ??, a missing key is concatenated as an empty string and still yields "<b></b>".
        P140_sstitre_sign_sym = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
        P140_sign_sym = new LocalizedString(() => _resourceManager["P140_BlessYeux-sign-symp"] ?? "");
        P140_interv1 = new LocalizedString(() => _resourceManager["P140_BlessYeux-fondblanc-contenu1"] ?? "");
        P140_intervL = new LocalizedString(() => _resourceManager["P140_BlessYeux-fondblanc-contenu2"] ?? "");
        P140_interv2 = new LocalizedString(() => _resourceManager["P140_BlessYeux-fondblanc-contenu3"] ?? "");
        P140_precision_mot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
        // A missing key gives an empty string through ?? rather than null.
        P140_precision_texte = new LocalizedString(() => _resourceManager["P140_BlessYeux-precision"] ?? "");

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
        // TitrePage receives the route name as nomPage and a ChildContent with the title followed
        // by a span holding the protocol label.
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "P140_BlessYeux");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            // MarkupString inserts the resource text unencoded, so markup in the entry is
            // rendered.
            titre.AddContent(3, new MarkupString(P140_titre.Localized));
            titre.AddMarkupContent(4, "\r\n    ");
            titre.OpenElement(5, "span");
            titre.AddContent(6, new MarkupString(P140_protoc.Localized));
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
                // The alt value is an attribute string and is encoded, not treated as markup.
                fondBlanc.AddAttribute(15, "alt", accessibiliteImageSecurite.Localized);
                fondBlanc.AddAttribute(16, "class", "app-symboles-image");
                fondBlanc.CloseElement();
                fondBlanc.AddMarkupContent(17, "\r\n            ");
                fondBlanc.OpenElement(18, "img");
                fondBlanc.AddAttribute(19, "src", "img/icone-gant.svg");
                fondBlanc.AddAttribute(20, "alt", accessibiliteImageGants.Localized);
                fondBlanc.AddAttribute(21, "class", "app-symboles-image");
                fondBlanc.CloseElement();
                // Second CloseElement: closes the paragraph around both images.
                fondBlanc.CloseElement();
                fondBlanc.AddMarkupContent(22, "\r\n\r\n        ");

                // Signes et symptômes
                fondBlanc.OpenElement(23, "h2");
                fondBlanc.AddAttribute(24, "class", "app-fs-2");
                fondBlanc.AddContent(25, new MarkupString(P140_sstitre_sign_sym.Localized));
                fondBlanc.CloseElement();
                fondBlanc.AddMarkupContent(26, "\r\n        ");
                fondBlanc.OpenElement(27, "p");
                fondBlanc.AddContent(28, new MarkupString(P140_sign_sym.Localized));
                fondBlanc.CloseElement();
                fondBlanc.AddMarkupContent(29, "\r\n        ");

                // Étapes d'intervention
                fondBlanc.OpenElement(30, "ol");
                // No li is opened here; list-item markup, if any, must come from the resource
                // entries.
                fondBlanc.AddContent(31, new MarkupString(P140_interv1.Localized));
                fondBlanc.AddMarkupContent(32, "\r\n            ");
                // Lettre with type L wraps the middle step as its child content.
                fondBlanc.OpenComponent<Lettre>(33);
                fondBlanc.AddComponentParameter(34, "Type", Lettre.LettreType.L);
                fondBlanc.AddAttribute(35, "ChildContent", (RenderFragment)(lettre =>
                {
                    lettre.AddContent(36, new MarkupString(P140_intervL.Localized));
                }));
                fondBlanc.CloseComponent();
                // The single trailing step uses fixed sequence numbers 37 and 38, which follow the
                // 36 used inside the Lettre fragment.
                fondBlanc.AddMarkupContent(37, "\r\n            ");
                fondBlanc.AddContent(38, new MarkupString(P140_interv2.Localized));
                // Closes the ol before the note is added.
                fondBlanc.CloseElement();
                fondBlanc.AddMarkupContent(39, "\r\n\r\n        ");

                // Note de précision
                fondBlanc.OpenComponent<Precision>(40);
                // Precision gets the type Mot plus the label and text as plain strings, not
                // MarkupString, so how they are rendered depends on Precision.
                fondBlanc.AddComponentParameter(41, "Type", Precision.TypePrecision.Mot);
                fondBlanc.AddComponentParameter(42, "Mot", P140_precision_mot.Localized);
                fondBlanc.AddComponentParameter(43, "Texte", P140_precision_texte.Localized);
                fondBlanc.CloseComponent();
            }));
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
