/*
 * Layout for pages that show only the brand header: static markup for a fixed dark top bar with
 * logo and title, then a main element holding the routed Body. After rendering, it imports the
 * app's script module through JavaScript interop.
 */
using System;
using System.Threading.Tasks;
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Microsoft.Maui.Storage;
using Secourisme.Data;
using Secourisme.Resources.Languages;
namespace Secourisme.Components.Layout;

public class OuvertureLayout : LayoutComponentBase
{
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
    [Inject] IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] DBContext _context { get; set; } = default!;
    [Inject] ILocalizationResourceManager _resourceManager { get; set; } = default!;
    [Inject] private NavigationManager _navigationManager { get; set; } = default!;
    private IJSObjectReference? module;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0,
            "<header><nav class=\"navbar-dark fixed-top bg-dark\"><div class=\"container px-3\">" +
            "<div class=\"d-flex justify-content-center align-items-center navbar-brand d-flex text-uppercase fw-bold p-1 me-4\" aria-label=\"Organisme Secourisme en milieu de travail\">" +
            "<img src=\"img/logo.svg\" height=\"35\" class=\"d-inline-block align-text-top me-2 bg-white\" alt=\"Organisme\"> " +
            "<span> Secourisme <span class=\"d-block fw-bold\">en milieu de travail</span></span></div></div></nav></header> ");
        builder.OpenElement(1, "main");
        // The router supplies Body for whichever page uses this layout.
        builder.AddContent(2, Body);
        builder.CloseElement();
    }

    /// <summary>
    /// firstRender is not checked, so the import runs after every render and the module field holds
    /// the latest reference.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        try
        {
            module = await JSRuntime.InvokeAsync<IJSObjectReference>("import", "./js/script.js");
        }
        catch (Exception e)
        {
            // The message goes to the console, then the same exception is rethrown with its
            // original stack.
            Console.Write(e.Message);
            throw;
        }
    }
}
