/*
 * Renders one fixed instruction page from localized resource strings. A TitrePage heading comes
 * first. Inside ZoneContenu follow a Crochet-type Precision, a BoiteJaune with a title and markup
 * body, an h2 subtitle, a ZoneFondBlanc holding an ordered list, a Mot-type Precision marked with
 * an asterisk, and finally EnAttendantSecours. The constructor only wraps resource keys in
 * LocalizedString objects. The lookups run when BuildRenderTree reads .Localized, and by then
 * _resourceManager has been injected.
 */
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using TitrePage = Secourisme.Components.Layout.TitrePage;

namespace Secourisme.Components.Pages.Traumatique.Conscient.PlaieThorax;

[Route("/TR080_ConPlThoASBrulChimFin")]
public class TR080_ConPlThoASBrulChimFin : ComponentBase
{
    public LocalizedString TR080_titre { get; }
    public LocalizedString TR080_precision1 { get; }
    public LocalizedString TR080_boiteJauneTitre { get; }
    public LocalizedString TR080_boiteJaune1Contenu { get; }
    public LocalizedString TR080_soustitre { get; }
    public LocalizedString TR080_fondBlancContenu { get; }
    public LocalizedString TR080_precision2 { get; }
    
    public TR080_ConPlThoASBrulChimFin()
    {
        // Each lambda reads _resourceManager through the captured instance only when invoked, so
        // it can be built here while that property is still null. A key the manager resolves to
        // null renders as an empty string instead of throwing.
        TR080_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
        TR080_precision1 = new LocalizedString(() => _resourceManager["TR080_ConPlThoASBrulChimFin-precision"] ?? "");
        TR080_boiteJauneTitre = new LocalizedString(() => _resourceManager["Commun_BrulChimFin-boitejaune-titre"] ?? "");
        TR080_boiteJaune1Contenu = new LocalizedString(() => _resourceManager["Commun_BrulChimFin-boitejaune-contenu"] ?? "");
        TR080_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
        TR080_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_BrulChimFin-fondblanc-contenu"] ?? "");
        TR080_precision2 = new LocalizedString(() => _resourceManager["Commun_BrulChimFin-precision2"] ?? "");
    }

    /// <summary>
    /// Sequence numbers are literals that rise in source order so the renderer's diff can match
    /// frames between renders. Reusing or reordering them would make unchanged parts look replaced.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        // nomPage gets a fixed literal rather than a resource, so it reads the same in every
        // language.
        builder.AddComponentParameter(1, "nomPage", "TR080_ConPlThoASBrulChimFin // b89");
        // The MarkupString cast inserts the resource text as raw HTML instead of encoding it, so
        // tags inside a translation take effect. The same holds for every MarkupString cast below.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, (MarkupString)TR080_titre.Localized)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        // This fragment runs when ZoneContenu renders its child content, so the .Localized reads
        // inside it pick up the culture current at that render.
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", TR080_precision1.Localized);
            contenu.CloseComponent();
            // These whitespace strings only become text nodes between sibling components and carry
            // no content.
            contenu.AddMarkupContent(10, "\r\n\r\n    ");

            contenu.OpenComponent<BoiteJaune>(11);
            contenu.AddComponentParameter(12, "Type", BoiteJaune.TypeBoiteJaune.H2);
            contenu.AddComponentParameter(13, "Titre", TR080_boiteJauneTitre.Localized);
            contenu.AddAttribute(14, "ChildContent", (RenderFragment)(boite => boite.AddContent(15, (MarkupString)TR080_boiteJaune1Contenu.Localized)));
            contenu.CloseComponent();
            contenu.AddMarkupContent(16, "\r\n\r\n    ");

            contenu.OpenElement(17, "h2");
            contenu.AddAttribute(18, "class", "app-fs-4");
            contenu.AddContent(19, (MarkupString)TR080_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(20, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(21);
            contenu.AddAttribute(22, "ChildContent", (RenderFragment)(fondBlanc =>
            {
                fondBlanc.OpenElement(23, "ol");
                // With start set to 8, the browser numbers the first li in the resource markup as
                // 8, the next as 9, and so on. Only the ol element is built here, so the resource
                // text must supply the list items.
                fondBlanc.AddAttribute(24, "start", "8");
                fondBlanc.AddContent(25, (MarkupString)TR080_fondBlancContenu.Localized);
                fondBlanc.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(26, "\r\n\r\n    ");

            contenu.OpenComponent<Precision>(27);
            contenu.AddComponentParameter(28, "Type", Precision.TypePrecision.Mot);
            // A literal asterisk is passed as the marker, so it stays the same in every language.
            contenu.AddComponentParameter(29, "Mot", "*");
            contenu.AddComponentParameter(30, "Texte", TR080_precision2.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(31, "\r\n\r\n    ");

            // EnAttendantSecours takes no parameters and is the last child of the content area.
            contenu.OpenComponent<EnAttendantSecours>(32);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }
    
    #region {} - dependency injection - {}
    
    [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
    [Inject] IJSRuntime JSRuntime { get; set; }
    [Inject] private DBContext _context { get; set; }
    [Inject] ILocalizationResourceManager _resourceManager { get; set; }
    [Inject] NavigationManager _navigationManager { get; set; }
    #endregion
}
