/*
 * Renders one button that toggles the culture between fr-CA and en-CA. Its label, short or long
 * according to Version, names the language that can be switched to, and the lang attribute marks
 * that label's language. isEnFrancais is set from Culture once at initialization and again on each
 * click. A click replaces Culture and hands the new culture to AfterUpdate so the parent can apply
 * it.
 */
using LocalizationResourceManager.Maui;
using Secourisme.Components.Composants.Entites;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using System.Globalization;

namespace Secourisme.Components.Composants;

public class ToggleLang : ComponentBase
{
    [Parameter] public TypeToggleLang Version { get; set; }
    /// <summary>
    /// Optional callback. When set, it receives the new culture after each switch.
    /// </summary>
    [Parameter] public EventCallback<CultureInfo> AfterUpdate { get; set; }
    [Parameter] public CultureInfo Culture { get; set; }
    [Parameter] public string CssClass { get; set; } = "";

    #region Variables locales
    public bool isEnFrancais { get; set; }
    #endregion

    #region Injections
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
    [Inject] IJSRuntime JSRuntime { get; set; }
    [Inject] DBContext _context { get; set; }
    [Inject] ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] NavigationManager _navigationManager { get; set; }
    #endregion

    #region Chargement

    protected override void OnInitialized()
    {
        // A null Culture, or any name other than fr-CA, counts as not French, so the button then
        // offers French.
        isEnFrancais = Culture?.Name == "fr-CA";
    }


    #endregion

    #region Affichage

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "button");
        builder.AddAttribute(1, "type", "button");
        builder.AddAttribute(2, "class", "btn rounded-0 " + CssClass);
        builder.AddAttribute(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ChangerLangue));
        // The label is written in the other language, so lang is "en" while French is current and
        // "fr" otherwise.
        builder.AddAttribute(4, "lang", isEnFrancais ? "en" : "fr");
        // The branches use distinct sequence numbers (5 to 6 versus 7 to 8), so changing Version
        // replaces the span rather than reusing it.
        if (Version == TypeToggleLang.Courte)
        {
            builder.OpenElement(5, "span");
            builder.AddContent(6, isEnFrancais ? "English" : "Français");
            builder.CloseElement();
        }
        else
        {
            builder.OpenElement(7, "span");
            builder.AddContent(8, isEnFrancais ? "English version" : "Version française");
            builder.CloseElement();
        }
        builder.CloseElement();
    }

    #endregion

    #region Méthodes
    
    public void ChangerLangue()
    {
        // Any culture other than fr-CA, including null or en-US, switches to fr-CA. Only fr-CA
        // switches to en-CA.
        if (Culture?.Name == "fr-CA")
        {
            Culture = new CultureInfo("en-CA");
        }
        else
        {
            Culture = new CultureInfo("fr-CA");
        }

        isEnFrancais = Culture?.Name == "fr-CA";

        if (AfterUpdate.HasDelegate)
        {
            // The callback is not awaited, so this method returns before the parent's handler
            // finishes.
            AfterUpdate.InvokeAsync(Culture);
        }
    }

    #endregion

    #region Enumération
    public enum TypeToggleLang
    {
        Courte,
        Longue
    }
    #endregion
}
