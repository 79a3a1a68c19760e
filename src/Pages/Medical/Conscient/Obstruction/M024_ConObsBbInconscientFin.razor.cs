/*
 * Renders the page for a baby who becomes unconscious during an airway obstruction. It shows a
 * title, a precision note, an intervention heading, one ordered list that mixes plain localized
 * markup with four Lcab-wrapped steps, two Precision blocks and a Modale. The route accepts an
 * optional integer that is bound to num and sets the list's start number;
 * M023_ConObsBbSSonNonExpulse links here with 12. All page texts are resolved from resource keys
 * through LocalizedString lambdas set in the constructor and read during rendering.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using System.Runtime.CompilerServices;
using LocalizationResourceManager.Maui;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Medical.Conscient.Obstruction;

/// <summary>
/// Représente la page clinique pour les bébés devenus inconscients lors d'une obstruction.
/// Cette classe est utilisée pour gérer la logique et l'interface utilisateur liées à la clinique.
/// </summary>
[Route("/M024_ConObsBbInconscientFin")]
[Route("/M024_ConObsBbInconscientFin/{num:int}")]
public class M024_ConObsBbInconscientFin: ComponentBase
{
    [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = null!;
    [Inject] private IJSRuntime JSRuntime { get; set; } = null!;
    [Inject] private DBContext _context { get; set; } = null!;
    [Inject] private ILocalizationResourceManager _resourceManager { get; set; } = null!;
    [Inject] private NavigationManager _navigationManager { get; set; } = null!;
    /// <summary>
    /// The router binds this from the {num:int} segment. For example,
    /// /M024_ConObsBbInconscientFin/12 gives num 12. With the bare route the value stays at int's
    /// default of 0, so the list is numbered from 0. A non-integer segment matches neither route.
    /// </summary>
    [Parameter] public int num { get; set; }
    public LocalizedString M024_titre { get; set; }
    public LocalizedString M024_precision { get; set; }
    public LocalizedString M024_soustitre { get; set; }
    /// <summary>
    /// These seven fragments go into the list in numeric order. Fragments 2, 4, 5 and 6 are wrapped
    /// in Lcab steps, and 1, 3 and 7 are added as bare markup between them.
    /// </summary>
    public LocalizedString M024_zoneblanc1 { get; set; }
    public LocalizedString M024_zoneblanc2 { get; set; }
    public LocalizedString M024_zoneblanc3 { get; set; }
    public LocalizedString M024_zoneblanc4 { get; set; }
    public LocalizedString M024_zoneblanc5 { get; set; }
    public LocalizedString M024_zoneblanc6 { get; set; }
    public LocalizedString M024_zoneblanc7 { get; set; }

    /// <summary>
    /// The lambdas defer every lookup until render time, after injection has set _resourceManager.
    /// Any null result becomes an empty string instead of failing.
    /// </summary>
    public M024_ConObsBbInconscientFin()
    {
        // This title key belongs to the same Commun_ObsVoiesRespBebeInc family as the button label
        // on M023, which links here.
        M024_titre = new LocalizedString(() => _resourceManager["Commun_ObsVoiesRespBebeInc-titre"] ?? "");
        M024_precision = new LocalizedString(() => _resourceManager["M024_ConObsBbInconscientFin-precision"]?? "");
        M024_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"]?? "");
        M024_zoneblanc1 = new LocalizedString(() => _resourceManager["M024_ConObsBbInconscientFin-zoneblanc-contenu1"]?? "");
        M024_zoneblanc2 = new LocalizedString(() => _resourceManager["Commun_VerifierEtatCon-fondblanc-contenu"]?? "");
        M024_zoneblanc3 = new LocalizedString(() => _resourceManager["M024_ConObsBbInconscientFin-zoneblanc-contenu3"]?? "");
        M024_zoneblanc4 = new LocalizedString(() => _resourceManager["M024_ConObsBbInconscientFin-zoneblanc-contenu4"]?? "");
        M024_zoneblanc5 = new LocalizedString(() => _resourceManager["Commun_ObsIncFin-zoneblanc-contenu"]?? "");
        M024_zoneblanc6 = new LocalizedString(() => _resourceManager["M024_ConObsBbInconscientFin-zoneblanc-contenu6"]?? "");
        M024_zoneblanc7 = new LocalizedString(() => _resourceManager["M024_ConObsBbInconscientFin-zoneblanc-contenu7"]?? "");
    }

    /// <summary>
    /// num is read inside the list fragment on every render. So when navigation supplies a new num
    /// to the same component, the next render writes the new start value.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "M024_ConObsBbInconscientFin // b38 et b44, numérotation diff");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            titre.AddContent(3, (MarkupString)M024_titre.Localized)));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n");

        builder.OpenComponent<ZoneContenu>(5);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
        {
            // Only this Precision gets a Texte. The two after the list pass only a Type.
            contenu.OpenComponent<Precision>(7);
            contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
            contenu.AddComponentParameter(9, "Texte", M024_precision.Localized);
            contenu.CloseComponent();
            contenu.AddMarkupContent(10, "\r\n    \r\n    ");

            contenu.OpenElement(11, "h2");
            contenu.AddAttribute(12, "class", "app-fs-4");
            contenu.AddContent(13, (MarkupString)M024_soustitre.Localized);
            contenu.CloseElement();
            contenu.AddMarkupContent(14, "\r\n\r\n    ");

            contenu.OpenComponent<ZoneFondBlanc>(15);
            contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenElement(17, "ol");
                // num is passed as an int, and the renderer writes it as the start attribute, so
                // 12 yields start="12". The numbering then applies to the li elements that the
                // nested markup supplies.
                zone.AddAttribute(18, "start", num);
                zone.AddContent(19, (MarkupString)M024_zoneblanc1.Localized);
                zone.AddMarkupContent(20, "\r\n           ");

                // The steps appear in the order L, C, A, B, with zoneblanc3 sitting between L and
                // C. If you reorder these blocks, the displayed sequence changes, and the literal
                // sequence numbers must be kept unique and in source order.
                zone.OpenComponent<Lcab>(21);
                zone.AddComponentParameter(22, "Type", Lcab.LcabType.L);
                zone.AddAttribute(23, "ChildContent", (RenderFragment)(etape =>
                    etape.AddContent(24, (MarkupString)M024_zoneblanc2.Localized)));
                zone.CloseComponent();
                zone.AddMarkupContent(25, "\r\n            ");
                // This bare fragment sits at list level between the L and C steps, not inside
                // either Lcab.
                zone.AddContent(26, (MarkupString)M024_zoneblanc3.Localized);
                zone.AddMarkupContent(27, "\r\n            ");

                zone.OpenComponent<Lcab>(28);
                zone.AddComponentParameter(29, "Type", Lcab.LcabType.C);
                zone.AddAttribute(30, "ChildContent", (RenderFragment)(etape =>
                    etape.AddContent(31, (MarkupString)M024_zoneblanc4.Localized)));
                zone.CloseComponent();
                zone.AddMarkupContent(32, "\r\n           ");

                zone.OpenComponent<Lcab>(33);
                zone.AddComponentParameter(34, "Type", Lcab.LcabType.A);
                zone.AddAttribute(35, "ChildContent", (RenderFragment)(etape =>
                    etape.AddContent(36, (MarkupString)M024_zoneblanc5.Localized)));
                zone.CloseComponent();
                zone.AddMarkupContent(37, "\r\n            ");

                zone.OpenComponent<Lcab>(38);
                zone.AddComponentParameter(39, "Type", Lcab.LcabType.B);
                zone.AddAttribute(40, "ChildContent", (RenderFragment)(etape =>
                    etape.AddContent(41, (MarkupString)M024_zoneblanc6.Localized)));
                zone.CloseComponent();
                zone.AddMarkupContent(42, "\r\n            ");
                // zoneblanc7 is the last list content after the B step, and then the ol closes.
                zone.AddContent(43, (MarkupString)M024_zoneblanc7.Localized);
                zone.CloseElement();
            }));
            contenu.CloseComponent();
            contenu.AddMarkupContent(44, "\r\n\r\n    ");

            contenu.OpenComponent<Precision>(45);
            contenu.AddComponentParameter(46, "Type", Precision.TypePrecision.Oeil);
            contenu.CloseComponent();
            contenu.AddMarkupContent(47, "\r\n    ");
            contenu.OpenComponent<Precision>(48);
            contenu.AddComponentParameter(49, "Type", Precision.TypePrecision.ServicesPrehospitaliers);
            contenu.CloseComponent();
            contenu.AddMarkupContent(50, "\r\n    \r\n    ");

            // The Modale gets only the ABC type, so its content depends on that component. It is
            // the last frame inside ZoneContenu.
            contenu.OpenComponent<Modale>(51);
            contenu.AddComponentParameter(52, "Type", Modale.TypeModale.ABC);
            contenu.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
