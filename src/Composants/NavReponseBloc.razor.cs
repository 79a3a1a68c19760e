/*
 * Renders a question card: a secondary-coloured block holding the question text and, in a ul, the
 * answer items passed as ChildContent. Base shows one question line and DeuxLignes two. Both sit
 * inside an ARIA group labelled by the first line through the fixed id element-navrep, and
 * DeuxLignes is also described by element-navrep2. SansQuestion renders only the list. When
 * AvecPrecisionContinuer is true, the two question variants add a Precision notice after the card,
 * with text looked up from the resource manager at render time.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Secourisme.Components.Composants;

public class NavReponseBloc : ComponentBase
{
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
    [Inject] IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] DBContext _context { get; set; } = default!;
    [Inject] ILocalizationResourceManager _resourceManager { get; set; } = default!; 
    [Inject] NavigationManager _navigationManager { get; set; } = default!; 

    [Parameter]
    public string? IdLabelledBy { get; set; }
    [Parameter]
    public TypeNavReponseBloc Type { get; set; } = TypeNavReponseBloc.Base;


    [Parameter]
    public string? QuestionLigne1 { get; set; }


    /// <summary>
    /// Read only by DeuxLignes.
    /// </summary>
    [Parameter]
    public string? QuestionLigne2 { get; set; }

    /// <summary>
    /// SansQuestion ignores this flag; only Base and DeuxLignes render the notice.
    /// </summary>
    [Parameter]
    public bool AvecPrecisionContinuer { get; set; }

    [Parameter]
    public RenderFragment? ChildContent { get; set; }


    /// <summary>
    /// Built in the constructor, before the injected properties are assigned. The lambda defers the
    /// lookup until Localized is read in BuildRenderTree, by which time _resourceManager is set.
    /// Reading _resourceManager directly in the constructor would find it unassigned.
    /// </summary>
    public LocalizationResourceManager.Maui.LocalizedString NavReponseBloc_precision_continuer { get; }
    public NavReponseBloc()
    {
        NavReponseBloc_precision_continuer = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            // Falls back to an empty string when the resource lookup yields null, so this lambda
            // never hands Precision a null Texte.
            return _resourceManager["Commun-repondre"] ?? "";
        });
    }

    public enum TypeNavReponseBloc
    {
        Base,
        DeuxLignes,
        SansQuestion
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The sequence ranges are disjoint per branch (0–15, 16–20, 21–42), so changing Type makes
        // the renderer rebuild the card rather than patch across branches.
        switch (Type)
        {
            case TypeNavReponseBloc.Base:
                builder.OpenElement(0, "div");
                builder.AddAttribute(1, "role", "group");
                // Points to the paragraph given the id element-navrep just below. The id is fixed
                // rather than taken from a parameter.
                builder.AddAttribute(2, "aria-labelledby", "element-navrep");
                builder.OpenElement(3, "div");
                builder.AddAttribute(4, "class", "app-card bg-secondary app-question-reponses-liens text-white mb-3");
                builder.OpenElement(5, "p");
                builder.AddAttribute(6, "id", "element-navrep");
                builder.AddAttribute(7, "class", "app-question app-fs-3 fw-medium app-icone-question-blanc");
                builder.AddContent(8, new MarkupString(QuestionLigne1));
                builder.CloseElement();
                builder.AddMarkupContent(9, "\r\n                    ");
                builder.OpenElement(10, "ul");
                builder.AddAttribute(11, "class", "nav flex-column row-gap-2");
                builder.AddContent(12, ChildContent);
                builder.CloseElement();
                builder.CloseElement();
                // The notice is placed after the card div closes but before the group div closes.
                // It therefore sits outside the coloured card yet inside the labelled group.
                if (AvecPrecisionContinuer)
                {
                    builder.OpenComponent<Precision>(13);
                    builder.AddComponentParameter(14, "Type", Precision.TypePrecision.Exclamation);
                    // The text is read through the lambda built in the constructor each time this
                    // branch renders.
                    builder.AddComponentParameter(15, "Texte", NavReponseBloc_precision_continuer.Localized);
                    builder.CloseComponent();
                }
                builder.CloseElement();
                break;

            case TypeNavReponseBloc.SansQuestion:
                builder.OpenElement(16, "div");
                // No group role or aria attributes are added here, since there is no question
                // paragraph to label the group.
                builder.AddAttribute(17, "class", "app-card bg-secondary app-question-reponses-liens text-white mb-3");
                builder.OpenElement(18, "ul");
                builder.AddAttribute(19, "class", "nav flex-column row-gap-2");
                builder.AddContent(20, ChildContent);
                builder.CloseElement();
                builder.CloseElement();
                break;

            case TypeNavReponseBloc.DeuxLignes:
                builder.OpenElement(21, "div");
                builder.AddAttribute(22, "role", "group");
                builder.AddAttribute(23, "aria-labelledby", "element-navrep");
                // The second question line describes the group, while the first line still names
                // it.
                builder.AddAttribute(24, "aria-describedby", "element-navrep2");
                builder.OpenElement(25, "div");
                builder.AddAttribute(26, "class", "app-card bg-secondary app-question-reponses-liens text-white mb-3");
                builder.OpenElement(27, "p");
                builder.AddAttribute(28, "id", "element-navrep");
                builder.AddAttribute(29, "class", "app-question app-fs-3 fw-medium app-icone-question-blanc");
                builder.AddContent(30, new MarkupString(QuestionLigne1));
                builder.CloseElement();
                builder.AddMarkupContent(31, "\r\n                    ");
                builder.OpenElement(32, "p");
                builder.AddAttribute(33, "id", "element-navrep2");
                builder.AddAttribute(34, "class", "app-question app-fs-3 fw-normal d-block mt-1");
                builder.AddContent(35, new MarkupString(QuestionLigne2));
                builder.CloseElement();
                builder.AddMarkupContent(36, "\r\n                    ");
                builder.OpenElement(37, "ul");
                builder.AddAttribute(38, "class", "nav flex-column row-gap-2");
                builder.AddContent(39, ChildContent);
                builder.CloseElement();
                builder.CloseElement();
                if (AvecPrecisionContinuer)
                {
                    builder.OpenComponent<Precision>(40);
                    builder.AddComponentParameter(41, "Type", Precision.TypePrecision.Exclamation);
                    builder.AddComponentParameter(42, "Texte", NavReponseBloc_precision_continuer.Localized);
                    builder.CloseComponent();
                }
                builder.CloseElement();
                break;
        }
    }
}
