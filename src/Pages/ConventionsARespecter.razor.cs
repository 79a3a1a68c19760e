/*
 * Renders a fixed page at /ConventionsARespecter listing the writing rules for resx keys and page
 * text, followed by a short information section. The render tree is built by hand. A TitrePage
 * component holds the heading, and a ZoneContenu component holds a series of raw HTML blocks. The
 * French text is written inline here and is not fetched through a localizer.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;

namespace Secourisme.Components.Pages;

[Route("/ConventionsARespecter")]
public class ConventionsARespecter : ComponentBase
{    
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

    /// <summary>
    /// Each sequence number must stay fixed for its source position and rise through the method,
    /// because the renderer's diff matches frames between renders by these numbers.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        // The lambda is a RenderFragment, and TitrePage decides where to invoke it. Its nested
        // builder continues the same numbering, which is why the title text takes 2.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(titre =>
        {
            titre.AddContent(2, "Conventions et informations");
        }));
        // This closes the TitrePage frame opened above. Without it the frames that follow would
        // become children of the title component.
        builder.CloseComponent();

        // Only line breaks are emitted between the two components, so this markup adds no visible
        // element.
        builder.AddMarkupContent(3, "\r\n\r\n");

        // ZoneContenu receives all remaining page content as one child fragment, numbered 6 to 18.
        builder.OpenComponent<ZoneContenu>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.AddMarkupContent(6, "<h2 class=\"app-fs-3\">Conventions à respecter</h2>\r\n    ");
            // Markup content is inserted as raw HTML without encoding, so entities like &nbsp; and
            // &lt; in these strings reach the page unchanged.
            contenu.AddMarkupContent(7, "<div class=\"my-3\"><p>Utiliser les ressources communes pour les textes récurrents :</p>\r\n        <ul><li>\"Intervention\" (Commun-intervention)</li>\r\n            <li>\"Note :\" (Commun-note)</li>\r\n            <li>\"Oui\" / \"Non\" (Commun-oui / Commun-non)</li>\r\n            <li>\"Continuer :\" (Commun-continuer)</li>\r\n            <li>\"Non | Continuer\" (Commun-non-continuer)</li>\r\n            <li>\"Signes et symptômes\" (Commun-signes-symptomes)</li>\r\n            <li>\"Trauma – Conscient – Difficulté dans L’ABC\" (Commun-trau-con-diffAbc)</li>\r\n            <li>\"La personne présente-t-elle des signes et&nbsp;symptômes…\" (Commun-XXX)</li></ul></div>\r\n    <hr>\r\n    ");
            // The entities render as the visible text <ol> and <li>. Writing real tags here would
            // create list elements instead.
            contenu.AddMarkupContent(8, "<p>Mettre les &lt;ol&gt; dans la page et les &lt;li&gt; dans le resx pour les listes numérotées </p>\r\n    <hr>\r\n    ");
            contenu.AddMarkupContent(9, "<p>Pour renommer des clés, d'abord les dupliquer, puis commit, et ensuite supprimer l'ancienne</p>\r\n    <hr>\r\n    ");
            contenu.AddMarkupContent(10, "<div><p>Nomenclature des clés : NUM001_NomDePage-nomdecomposant[chiffre]-texte[chiffre][-nomsignificatif]</p>\r\n        <p>Ex:</p>\r\n        <ul class=\"px-4\"><li>C001_Index-question1</li>\r\n            <li>C001_Index-boitejaune-titre</li>\r\n            <li>C001_Index-boitejaune-soustitre</li>\r\n            <li>C001_Index-boitejaune-contenu</li>\r\n            <li>C001_Index-boitejaune1-contenu1</li>\r\n            <li>C001_Index-navreponse3-yeux</li>\r\n            <li>Pour les listes numérotées  : C001_Index-fondBlanc-contenu1, C001_Index-fondBlanc-contenu2, etc.</li></ul>\r\n        <p>'contenu' plutôt que 'texte''</p></div>\r\n    <hr>\r\n    ");
            contenu.AddMarkupContent(11, "<p>Si un titre a 2 titres, le 2e doit être dans un span pour que le style css soit appliqué</p>\r\n    <hr>\r\n    ");
            contenu.AddMarkupContent(12, "<p>Avant un ':' on met un espace insécable (en français)</p>\r\n    <hr>\r\n    ");
            contenu.AddMarkupContent(13, "<p>Si on a un texte/concept/mot qui ne se traduit pas on met un span avec lang=\"fr\" ou \"en\" selon le cas</p>\r\n    <hr>\r\n    ");
            contenu.AddMarkupContent(14, "<p>Mettre les titres et sous-titres dans des clés séparées du texte</p>\r\n    <hr>\r\n    ");
            contenu.AddMarkupContent(15, "<p>Dans les mots-clés pour les AppSEC, ne pas mettres les accents</p>\r\n    <hr>\r\n    ");
            // This block ends without an <hr>, so the Informations heading follows directly after
            // the last convention.
            contenu.AddMarkupContent(16, "<p>Dans les textes, utiliser l'apostrophe incliné ’ plutôt que l'apostrophe droit comme VS met par défaut</p>\r\n    \r\n    ");
            contenu.AddMarkupContent(17, "<h2 class=\"app-fs-3\">Informations</h2>\r\n    ");
            contenu.AddMarkupContent(18, "<div class=\"my-3\"><p>Les clés resx sont sensibles à la casse</p></div>");
        }));
        // This closes ZoneContenu, which leaves the builder with no open frames when the method
        // returns.
        builder.CloseComponent();
    }
}
