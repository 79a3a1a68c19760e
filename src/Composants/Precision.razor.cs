/*
 * Renders one paragraph whose layout is chosen by the Type parameter. For Mot it shows the Mot
 * parameter in bold beside Texte. The other types show a CSS-styled icon paragraph holding a
 * visually hidden accessibility label followed by text, which is either the Texte parameter or a
 * fixed localized phrase. The constructor builds the localized strings as deferred lookups through
 * the injected resource manager, and they are read at render time so they follow the current
 * language. CssClass is appended to the paragraph's class list in every branch.
 */
using LocalizationResourceManager.Maui;
using Secourisme.Components.Composants.Entites;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using SQLite;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Composants;

public class Precision : ComponentBase
{
    /// <summary>
    /// Selects the branch in BuildRenderTree. TypePrecision.Null has no case, so it renders
    /// nothing.
    /// </summary>
    [Parameter] public TypePrecision Type { get; set; }
    /// <summary>
    /// Mot and Texte are wrapped in MarkupString, so HTML tags inside them render as elements
    /// rather than being escaped.
    /// </summary>
    [Parameter] public string Mot { get; set; }
    /// <summary>
    /// Only the Mot, Exclamation and Crochet branches use Texte. The symbol types ignore it and
    /// show their own localized phrase.
    /// </summary>
    [Parameter] public string Texte { get; set; }
    [Parameter] public RenderFragment ChildContent { get; set; }
    /// <summary>
    /// Appended directly after the built-in classes. Each built-in class string ends with a space,
    /// so the two never merge into one class name.
    /// </summary>
    [Parameter] public string CssClass { get; set; } = "";
    
    #region Variables locales
    /// <summary>
    /// Labels for screen readers only, placed in a visually-hidden span ahead of the visible text.
    /// </summary>
    LocalizedString accessibilite_texte_crochet;
    LocalizedString accessibilite_texte_exclamation;
    LocalizedString accessibilite_texte_Securite;
    LocalizedString accessibilite_texte_Gants;
    LocalizedString accessibilite_texte_Masque;
    LocalizedString accessibilite_texte_Oeil;
    LocalizedString accessibilite_texte_ServicesPrehospitaliers;
    /// <summary>
    /// Visible phrases for the Securite, Gants, Masque, Oeil and ServicesPrehospitaliers types,
    /// used in place of Texte.
    /// </summary>
    LocalizedString Precision_texte_Gants;
    LocalizedString Precision_texte_Securite;
    LocalizedString Precision_texte_Masque;
    LocalizedString Precision_texte_Oeil;
    LocalizedString Precision_texte_ServicesPrehospitaliers;
    #endregion
    
    #region Injections
    [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
    [Inject] IJSRuntime JSRuntime { get; set; }
    [Inject] DBContext _context { get; set; }
    [Inject] ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] NavigationManager _navigationManager { get; set; }
    #endregion
    
    #region Enumération des types
    public enum TypePrecision
    {
        Mot,
        Exclamation,
        Crochet,
        Securite,
        Gants,
        Masque,
        Oeil,
        ServicesPrehospitaliers,
        Null
    }
    #endregion
    
    #region Constructeur
    
    public Precision()
    {
        // Each lambda reads _resourceManager only when invoked, which happens at render time after
        // injection has set it. Building them here therefore never touches the still-null
        // property. A lookup that returns null yields an empty string.
        accessibilite_texte_crochet = new LocalizedString(() => _resourceManager["accessibilite_precision_icone_crochet"] ?? "");
        accessibilite_texte_exclamation = new LocalizedString(() => _resourceManager["accessibilite_precision_icone_exclamation"] ?? "");
        accessibilite_texte_Securite = new LocalizedString(() => _resourceManager["accessibilite_texte_Securite"] ?? "");
        accessibilite_texte_Gants = new LocalizedString(() => _resourceManager["accessibilite_texte_Gants"] ?? "");
        accessibilite_texte_Masque = new LocalizedString(() => _resourceManager["accessibilite_texte_Masque"] ?? "");
        accessibilite_texte_Oeil = new LocalizedString(() => _resourceManager["accessibilite_texte_Oeil"] ?? "");
        accessibilite_texte_ServicesPrehospitaliers = new LocalizedString(() => _resourceManager["accessibilite_texte_ServicesPrehospitaliers"] ?? "");
        Precision_texte_Securite = new LocalizedString(() => _resourceManager["Precision-texte-Securite"] ?? "");
        Precision_texte_Gants = new LocalizedString(() => _resourceManager["Precision-texte-Gants"] ?? "");
        Precision_texte_Masque = new LocalizedString(() => _resourceManager["Precision-texte-Masque"] ?? "");
        Precision_texte_Oeil = new LocalizedString(() => _resourceManager["Precision-texte-Oeil"] ?? "");
        Precision_texte_ServicesPrehospitaliers = new LocalizedString(() => _resourceManager["Precision-texte-Services-Preshospitaliers"] ?? "");
    }
    #endregion

    #region Affichage

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        switch (Type)
        {
            case TypePrecision.Mot:
                // The literal sequence numbers 0 to 7 let the diff match this branch's frames
                // across renders. The icon branches use separate region numbers from 10 to 70, so
                // switching Type replaces the content instead of patching it.
                builder.OpenElement(0, "p");
                builder.AddAttribute(1, "class", "d-flex app-fs-1 mb-2 " + CssClass);
                builder.OpenElement(2, "span");
                builder.AddAttribute(3, "class", "me-2 fw-bold text-nowrap");
                builder.AddContent(4, new MarkupString(Mot));
                builder.CloseElement();
                builder.AddContent(5, " ");
                builder.OpenElement(6, "span");
                builder.AddContent(7, new MarkupString(Texte));
                builder.CloseElement();
                builder.CloseElement();
                break;
            case TypePrecision.Exclamation:
                // Exclamation and Crochet show the caller's Texte. The base 10 keeps this region's
                // sequence apart from every other branch.
                AfficherIcone(builder, 10, "app-precision app-icone-point-exclamation app-fs-1 mb-3 ", accessibilite_texte_exclamation, Texte);
                break;
            case TypePrecision.Crochet:
                AfficherIcone(builder, 20, "app-precision app-icone-crochet app-fs-1 mb-3 ", accessibilite_texte_crochet, Texte);
                break;
            case TypePrecision.Securite:
                // The symbol types pass a fixed localized phrase, read on each render, as the
                // visible text.
                AfficherIcone(builder, 30, "app-symboles app-icone-attention mb-2 py-1 ", accessibilite_texte_Securite, Precision_texte_Securite.Localized);
                break;
            case TypePrecision.Gants:
                AfficherIcone(builder, 40, "app-symboles app-icone-gant mb-2 py-1 ", accessibilite_texte_Gants, Precision_texte_Gants.Localized);
                break;
            case TypePrecision.Masque:
                AfficherIcone(builder, 50, "app-symboles app-icone-masque mb-2 py-1 ", accessibilite_texte_Masque, Precision_texte_Masque.Localized);
                break;
            case TypePrecision.Oeil:
                AfficherIcone(builder, 60, "app-symboles app-icone-oeil mb-2 py-1 ", accessibilite_texte_Oeil, Precision_texte_Oeil.Localized);
                break;
            case TypePrecision.ServicesPrehospitaliers:
                AfficherIcone(builder, 70, "app-symboles app-icone-ambulance mb-2 py-1 ", accessibilite_texte_ServicesPrehospitaliers, Precision_texte_ServicesPrehospitaliers.Localized);
                break;
        }
    }

    /// <summary>
    /// Wraps the paragraph in a region opened at the given sequence, so inner sequence numbers
    /// restart at 0 and can repeat across callers. For example, classes "app-symboles
    /// app-icone-gant mb-2 py-1 " with CssClass "x" yields class "app-symboles app-icone-gant mb-2
    /// py-1 x".
    /// </summary>
    private void AfficherIcone(RenderTreeBuilder builder, int sequence, string classes, LocalizedString accessibilite, string texte)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "p");
        builder.AddAttribute(1, "class", classes + CssClass);
        builder.OpenElement(2, "span");
        builder.AddAttribute(3, "class", "visually-hidden");
        // Localized is evaluated here on every render, so a language change appears on the next
        // render.
        builder.AddContent(4, accessibilite.Localized);
        builder.CloseElement();
        builder.AddContent(5, " ");
        // Inserted as raw markup, not escaped.
        builder.AddContent(6, new MarkupString(texte));
        builder.CloseElement();
        builder.CloseRegion();
    }

    #endregion
}
