/*
 * Shows search results: OnParametersSet decodes the encoded results into an array, and the render
 * tree shows either a no-result sentence or the match count, the quoted query and one link per
 * match, then a back link. Rendering relies on results and resultatsRecherche staying in step.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Hamburger;

[Route("/H009_Resultat")]
[Route("/H009_Resultat/{prevContenu}")]
[Route("/H009_Resultat/{prevContenu}/{results}")]
public class H009_Resultat : ComponentBase
{
    /// <summary>
    /// Filled only by OnParametersSet, and only when results is non-null. Read only by
    /// RenderResultats.
    /// </summary>
    private ResultatRecherche[] resultatsRecherche;

    /// <summary>
    /// Holds "name,href" pairs, each followed by ";", e.g. "A,/a;B,/b;".
    /// </summary>
    [Parameter]
    public string results { get; set; }

    [Parameter]
    public string prevContenu { get; set; }

    public LocalizedString H009_titre { get; }
    public LocalizedString H009_zero_res { get; }
    public LocalizedString H009_resultats_trouves { get; }
    public LocalizedString H009_retour { get; }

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
    /// Each label wraps a lambda rather than a fetched string, because _resourceManager is injected
    /// after construction. The lambda reads it only when the text is requested, and a missing key
    /// yields an empty string.
    /// </summary>
    public H009_Resultat()
    {
        H009_titre = new LocalizedString(() => _resourceManager["H009_Resultat-titre"] ?? "");
        H009_zero_res = new LocalizedString(() => _resourceManager["H009_Resultat-zero_res"] ?? "");
        H009_resultats_trouves = new LocalizedString(() => _resourceManager["H009_Resultat-res-trouves"] ?? "");
        H009_retour = new LocalizedString(() => _resourceManager["H009_Resultat-retour"] ?? "");
    }

    // The component is reused when only the route parameters change, so they are parsed on each set.
    protected override void OnParametersSet()
    {
        // With no results nothing is decoded, and RenderContenu takes the no-result branch.
        if (results == null)
        {
            return;
        }

        string[] entrees = results.Split(";", StringSplitOptions.None);
        // The trailing ";" leaves one empty last entry, so the array is one shorter than the
        // split. "A,/a;B,/b;" splits into three entries and gives two results.
        resultatsRecherche = new ResultatRecherche[entrees.Length - 1];
        int index = 0;
        foreach (string entree in entrees)
        {
            // Empty entries are skipped without advancing index, so the slots fill in order.
            if (entree == "")
            {
                continue;
            }

            // Only the first two comma parts are used: the page name, then its link.
            string[] parties = entree.Split(",", StringSplitOptions.None);
            resultatsRecherche[index] = new ResultatRecherche
            {
                NomPage = parties[0],
                Href = parties[1]
            };
            index++;
        }
    }

    /// <summary>
    /// Sequence numbers are fixed per call site and unique across this method and its helpers, so
    /// the renderer can diff successive renders. Keep them unique and stable when editing.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "H009_Resultat");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)RenderTitre);
        builder.CloseComponent();

        builder.AddMarkupContent(4, "\r\n\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)RenderContenu);
        builder.CloseComponent();
    }

    private void RenderTitre(RenderTreeBuilder builder)
    {
        // The MarkupString cast inserts the localized title as HTML, while the other labels are
        // escaped.
        builder.AddContent(3, (MarkupString)H009_titre.Localized);
    }

    private void RenderContenu(RenderTreeBuilder builder)
    {
        // This is the same null test as in OnParametersSet, so the results branch runs only after
        // resultatsRecherche has been built from the current value.
        if (results == null)
        {
            RenderAucunResultat(builder);
        }
        else
        {
            RenderResultats(builder);
        }

        builder.OpenElement(40, "a");
        builder.AddAttribute(41, "class", "nav-link bg-dark app-lien-retour mb-3 text-white py-2 app-fs-2 text-center");
        builder.AddAttribute(42, "href", "#");
        builder.AddContent(43, H009_retour.Localized);
        builder.CloseElement();
    }

    private void RenderAucunResultat(RenderTreeBuilder builder)
    {
        builder.OpenElement(7, "p");
        builder.AddContent(8, H009_zero_res.Localized);
        builder.AddContent(9, " ");
        builder.OpenElement(10, "span");
        builder.AddAttribute(11, "class", "fw-medium");
        builder.AddContent(12, prevContenu);
        builder.CloseElement();
        builder.AddContent(13, ".");
        builder.CloseElement();
    }

    private void RenderResultats(RenderTreeBuilder builder)
    {
        builder.OpenElement(14, "p");
        builder.OpenElement(15, "span");
        builder.AddAttribute(16, "class", "fw-medium text-success");
        builder.AddContent(17, resultatsRecherche.Length);
        builder.CloseElement();
        builder.AddContent(18, " ");
        builder.AddContent(19, H009_resultats_trouves.Localized);
        builder.AddContent(20, " ");
        builder.OpenElement(21, "span");
        builder.AddAttribute(22, "class", "fw-medium text-success");
        // Non-breaking spaces keep the guillemets attached to the query.
        builder.AddMarkupContent(23, "«&nbsp;");
        builder.AddContent(24, prevContenu);
        builder.AddMarkupContent(25, "&nbsp;»");
        builder.CloseElement();
        builder.AddContent(26, ".");
        builder.CloseElement();

        builder.OpenElement(27, "div");
        builder.AddAttribute(28, "role", "group");
        builder.AddAttribute(29, "aria-labelledby", "element-3");
        builder.OpenElement(30, "div");
        builder.AddAttribute(31, "class", "app-question-reponses-liens mb-3");
        builder.OpenElement(32, "ul");
        builder.AddAttribute(33, "class", "nav flex-column row-gap-2");
        // Sequence numbers 34 to 39 repeat on each iteration, and the items carry no key.
        foreach (ResultatRecherche resultat in resultatsRecherche)
        {
            builder.OpenElement(34, "li");
            builder.AddAttribute(35, "class", "nav-item bg-white");
            builder.OpenElement(36, "a");
            builder.AddAttribute(37, "class", "nav-link text-body fw-light py-2 app-fs-2 app-accordion-border border-dark");
            builder.AddAttribute(38, "href", resultat.Href);
            builder.AddContent(39, resultat.NomPage);
            builder.CloseElement();
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    private class ResultatRecherche
    {
        public string NomPage { get; set; }
        public string Href { get; set; }
    }
}
