/*
 * Wraps a list of navigation buttons in a container block whose layout is chosen by Type, and
 * renders ChildContent inside a nav ul in every case. Base and BoiteJaune add a bold title
 * paragraph and wrap the block in an ARIA group labelled by that paragraph through the shared Id.
 * BoiteJaune and BoiteJauneSansTitre place a BoiteJaune component, fed ContenuBoiteJaune as raw
 * HTML, between the title position and the list.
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

public class NavBoutonBloc : ComponentBase
{
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
    [Inject] IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] DBContext _context { get; set; } = default!;
    [Inject] ILocalizationResourceManager _resourceManager { get; set; } = default!; 
    [Inject] NavigationManager _navigationManager { get; set; } = default!; 

    /// <summary>
    /// The titled variants use this twice: as the title paragraph's id and as the group's
    /// aria-labelledby, so the label resolves to that paragraph. If it is null, Blazor omits both
    /// attributes and the group has no accessible name.
    /// </summary>
    [Parameter]
    public string? Id { get; set; }
    /// <summary>
    /// Rendered as raw HTML through MarkupString, and shown only by the titled variants.
    /// </summary>
    [Parameter]
    public string? Titre { get; set; }
    [Parameter]
    public TypeNavBoutonBloc Type { get; set; } = TypeNavBoutonBloc.Base;
    /// <summary>
    /// Rendered as raw HTML inside the yellow box, and read only by the two BoiteJaune variants.
    /// </summary>
    [Parameter]
    public string? ContenuBoiteJaune { get; set; }
    [Parameter]
    public RenderFragment? ChildContent { get; set; }

    public enum TypeNavBoutonBloc
    {
        Base,
        BoiteJaune,
        BaseSansTitre,
        BoiteJauneSansTitre
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The branches use disjoint sequence-number ranges (0–4, 5–14, 15–27, 28–45), so switching
        // Type makes the renderer replace the block instead of diffing unrelated markup.
        switch (Type)
        {
            case TypeNavBoutonBloc.BaseSansTitre:
                builder.OpenElement(0, "div");
                builder.AddAttribute(1, "class", "app-question-reponses-liens mb-3");
                builder.OpenElement(2, "ul");
                builder.AddAttribute(3, "class", "nav flex-column row-gap-3");
                builder.AddContent(4, ChildContent);
                builder.CloseElement();
                builder.CloseElement();
                break;

            case TypeNavBoutonBloc.BoiteJauneSansTitre:
                builder.OpenElement(5, "div");
                builder.AddAttribute(6, "class", "app-question-reponses-liens mb-3");
                builder.OpenComponent<BoiteJaune>(7);
                // The box is asked for its SansTitre form in both yellow variants, even the titled
                // one, so the only title shown is this block's own paragraph.
                builder.AddComponentParameter(8, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
                // The content is passed as a lambda RenderFragment. It runs on the child's builder
                // when BoiteJaune renders and reads ContenuBoiteJaune from this component at that
                // moment.
                builder.AddAttribute(9, "ChildContent", (RenderFragment)(contenu =>
                    contenu.AddContent(10, new MarkupString(ContenuBoiteJaune))));
                builder.CloseComponent();
                builder.AddMarkupContent(11, "\r\n                ");
                builder.OpenElement(12, "ul");
                builder.AddAttribute(13, "class", "nav flex-column row-gap-3");
                builder.AddContent(14, ChildContent);
                builder.CloseElement();
                builder.CloseElement();
                break;

            case TypeNavBoutonBloc.Base:
                builder.OpenElement(15, "div");
                // The outer div is the group and the inner div carries the styling, so the title
                // paragraph nested inside both serves as the group label.
                builder.AddAttribute(16, "role", "group");
                builder.AddAttribute(17, "aria-labelledby", Id);
                builder.OpenElement(18, "div");
                builder.AddAttribute(19, "class", "app-question-reponses-liens mb-3");
                builder.OpenElement(20, "p");
                builder.AddAttribute(21, "id", Id);
                builder.AddAttribute(22, "class", "app-fs-2 fw-bold");
                builder.AddContent(23, new MarkupString(Titre));
                builder.CloseElement();
                builder.AddMarkupContent(24, "\r\n\r\n                    ");
                builder.OpenElement(25, "ul");
                builder.AddAttribute(26, "class", "nav flex-column row-gap-3");
                builder.AddContent(27, ChildContent);
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                break;

            case TypeNavBoutonBloc.BoiteJaune:
                builder.OpenElement(28, "div");
                builder.AddAttribute(29, "role", "group");
                builder.AddAttribute(30, "aria-labelledby", Id);
                builder.OpenElement(31, "div");
                builder.AddAttribute(32, "class", "app-question-reponses-liens mb-3");
                builder.OpenElement(33, "p");
                builder.AddAttribute(34, "id", Id);
                builder.AddAttribute(35, "class", "app-fs-2 fw-bold");
                builder.AddContent(36, new MarkupString(Titre));
                builder.CloseElement();
                builder.AddMarkupContent(37, "\r\n\r\n                    ");
                // Same yellow box as in BoiteJauneSansTitre, here placed after the title paragraph
                // and before the list.
                builder.OpenComponent<BoiteJaune>(38);
                builder.AddComponentParameter(39, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
                builder.AddAttribute(40, "ChildContent", (RenderFragment)(contenu =>
                    contenu.AddContent(41, new MarkupString(ContenuBoiteJaune))));
                builder.CloseComponent();
                builder.AddMarkupContent(42, "\r\n                    ");
                builder.OpenElement(43, "ul");
                builder.AddAttribute(44, "class", "nav flex-column row-gap-3");
                builder.AddContent(45, ChildContent);
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                break;
        }
    }
}
