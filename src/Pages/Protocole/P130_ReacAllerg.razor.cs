/*
 * Builds the protocol page served at /P130_ReacAllerg by writing the render tree by hand rather
 * than from Razor markup. The tree is a TitrePage header, then ZoneContenu wrapping ZoneFondBlanc,
 * which holds two icons, a signs-and-symptoms heading with its paragraph, and an ordered list of
 * intervention steps. The page's text lives in LocalizedString properties whose lambdas are built
 * in the constructor but run only when BuildRenderTree reads Localized, after the framework has
 * injected _resourceManager. Most text is wrapped in MarkupString, so resource entries reach the
 * page as raw HTML.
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
/// Page Protocole Réaction Allergique
/// </summary>
namespace Secourisme.Components.Pages.Protocole;

/// <summary>
/// Page Procole de secours Reaction Allergique
/// </summary>
/// <remarks>
/// Créé le 11/05/2024
/// Modifié le 23/02/2025
/// </remarks>
[Route("/P130_ReacAllerg")]
public class P130_ReacAllerg : ComponentBase
{

    #region Déclaration des localisations

    public LocalizedString P130_titre { get; }
    public LocalizedString P130_protoc { get; }

    public LocalizedString P130_sstitre_sign_sym { get; }
    public LocalizedString P130_sign_sym { get; }

    /// <summary>
    /// interv1 opens the step list, intervL is shown inside the Lettre component, and interv2 to
    /// interv10 follow in that order through the etapes array in BuildRenderTree.
    /// </summary>
    public LocalizedString P130_interv1 { get; }
    public LocalizedString P130_intervL { get; }
    public LocalizedString P130_interv2 { get; }
    public LocalizedString P130_interv3 { get; }
    public LocalizedString P130_interv4 { get; }
    public LocalizedString P130_interv5 { get; }
    public LocalizedString P130_interv6 { get; }
    public LocalizedString P130_interv7 { get; }
    public LocalizedString P130_interv8 { get; }
    public LocalizedString P130_interv9 { get; }
    public LocalizedString P130_interv10 { get; }

    /// <summary>
    /// Alt text for the safety icon; like the gloves text below it is private and read only while
    /// rendering.
    /// </summary>
    LocalizedString accessibiliteImageSecurite { get; }

    LocalizedString accessibiliteImageGants { get; }

        /// <summary>
        /// Only stores lambdas. [Inject] properties such as _resourceManager are assigned after
        /// construction, so a lookup here would find it null. Each lambda runs when Localized is
        /// read during BuildRenderTree.
        /// </summary>
        public P130_ReacAllerg()
        {
            // A missing key gives an empty string through ?? instead of null, so the MarkupString
            // built from it is simply empty.
            P130_titre = new LocalizedString(() => _resourceManager["P130_ReacAllerg-titre"] ?? "");
            P130_protoc = new LocalizedString(() => _resourceManager["P130_ReacAllerg-protoc"] ?? "");
            // No ?? here: the lookup is concatenated directly, and C# treats a null operand as
            // empty, so a missing key still yields "<b></b>".
            P130_sstitre_sign_sym = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            P130_sign_sym = new LocalizedString(() => _resourceManager["P130_ReacAllerg-sign-symp"] ?? "");
            P130_interv1 = new LocalizedString(() => _resourceManager["P130_ReacAllerg-interv1"] ?? "");
            P130_intervL = new LocalizedString(() => _resourceManager["P130_ReacAllerg-intervL"] ?? "");

            P130_interv2 = new LocalizedString(() => _resourceManager["P130_ReacAllerg-interv2"] ?? "");
            P130_interv3 = new LocalizedString(() => _resourceManager["P130_ReacAllerg-interv3"] ?? "");
            P130_interv4 = new LocalizedString(() => _resourceManager["P130_ReacAllerg-interv4"] ?? "");
            P130_interv5 = new LocalizedString(() => _resourceManager["P130_ReacAllerg-interv5"] ?? "");
            P130_interv6 = new LocalizedString(() => _resourceManager["P130_ReacAllerg-interv6"] ?? "");
            P130_interv7 = new LocalizedString(() => _resourceManager["P130_ReacAllerg-interv7"] ?? "");
            P130_interv8 = new LocalizedString(() => _resourceManager["P130_ReacAllerg-interv8"] ?? "");
            P130_interv9 = new LocalizedString(() => _resourceManager["P130_ReacAllerg-interv9"] ?? "");
            P130_interv10 = new LocalizedString(() => _resourceManager["P130_ReacAllerg-interv10"] ?? "");

        accessibiliteImageSecurite = new LocalizedString(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
        accessibiliteImageGants =new LocalizedString(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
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
        // TitrePage gets the route name as nomPage and a ChildContent fragment holding the title
        // followed by a span with the protocol label.
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "P130_ReacAllerg");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
        {
            // MarkupString makes the renderer insert the resource text as raw HTML instead of
            // encoding it, so tags inside resource entries take effect.
            titre.AddContent(3, new MarkupString(P130_titre.Localized));
            // Sequence numbers are fixed literals, so the renderer's diff can match each node to
            // the same position on every render.
            titre.AddMarkupContent(4, "\r\n    ");
            titre.OpenElement(5, "span");
            titre.AddContent(6, new MarkupString(P130_protoc.Localized));
            titre.CloseElement();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(7, "\r\n\r\n");

        // Each level passes its content as a ChildContent RenderFragment built by the nested
        // lambda, so ZoneFondBlanc sits inside ZoneContenu.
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
                // Set as an attribute value, the alt text is encoded as plain text, unlike the
                // MarkupString content elsewhere.
                fondBlanc.AddAttribute(15, "alt", accessibiliteImageSecurite.Localized);
                fondBlanc.AddAttribute(16, "class", "app-symboles-image");
                fondBlanc.CloseElement();
                fondBlanc.AddMarkupContent(17, "\r\n            ");
                fondBlanc.OpenElement(18, "img");
                fondBlanc.AddAttribute(19, "src", "img/icone-gant.svg");
                fondBlanc.AddAttribute(20, "alt", accessibiliteImageGants.Localized);
                fondBlanc.AddAttribute(21, "class", "app-symboles-image");
                fondBlanc.CloseElement();
                // This second CloseElement closes the paragraph opened before both images.
                fondBlanc.CloseElement();
                fondBlanc.AddMarkupContent(22, "\r\n\r\n        ");

                // Signes et symptômes
                fondBlanc.OpenElement(23, "h2");
                fondBlanc.AddAttribute(24, "class", "app-fs-2");
                fondBlanc.AddContent(25, new MarkupString(P130_sstitre_sign_sym.Localized));
                fondBlanc.CloseElement();
                fondBlanc.AddMarkupContent(26, "\r\n        ");
                fondBlanc.OpenElement(27, "p");
                fondBlanc.AddContent(28, new MarkupString(P130_sign_sym.Localized));
                fondBlanc.CloseElement();
                fondBlanc.AddMarkupContent(29, "\r\n        ");

                // Étapes d'intervention
                fondBlanc.OpenElement(30, "ol");
                // The code opens no li element inside the ol, so any list-item markup has to come
                // from the resource text itself.
                fondBlanc.AddContent(31, new MarkupString(P130_interv1.Localized));
                fondBlanc.AddMarkupContent(32, "\r\n            ");
                // Lettre with type L wraps intervL as its child content, placing it between
                // interv1 and the remaining steps.
                fondBlanc.OpenComponent<Lettre>(33);
                fondBlanc.AddComponentParameter(34, "Type", Lettre.LettreType.L);
                fondBlanc.AddAttribute(35, "ChildContent", (RenderFragment)(lettre =>
                {
                    lettre.AddContent(36, new MarkupString(P130_intervL.Localized));
                }));
                fondBlanc.CloseComponent();

                // The nine remaining steps in display order; adding one here also widens the range
                // of sequence numbers the loop produces.
                LocalizedString[] etapes =
                {
                    P130_interv2, P130_interv3, P130_interv4, P130_interv5, P130_interv6,
                    P130_interv7, P130_interv8, P130_interv9, P130_interv10
                };
                for (int i = 0; i < etapes.Length; i++)
                {
                    // Two sequence numbers per step are derived from i: i = 0 gives 37 and 38, and
                    // i = 8 gives 53 and 54. The nine steps therefore use 37 to 54 without reusing
                    // 31 to 36, and a step keeps the same numbers across renders because they
                    // depend only on its position.
                    fondBlanc.AddMarkupContent(37 + 2 * i, "\r\n            ");
                    fondBlanc.AddContent(38 + 2 * i, new MarkupString(etapes[i].Localized));
                }
                // Closes the ol opened before interv1.
                fondBlanc.CloseElement();
            }));
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }

}
