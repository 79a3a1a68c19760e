/*
 * Renders a routed Blazor page as a fixed component tree: a TitrePage header, then a ZoneContenu
 * body holding a Crochet-type Precision, an h2 subtitle, a BoiteJaune, an ordered list inside
 * ZoneFondBlanc, a Mot-type Precision, a second BoiteJaune, EnAttendantSecours and a ChocSignes
 * Modale. The constructor binds each resource key to a LocalizedString, and BuildRenderTree reads
 * their Localized values while it builds the tree. Texts placed as child content are cast to
 * MarkupString, so they are treated as HTML.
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

namespace Secourisme.Components.Pages.Traumatique.Inconscient.AppSec
{
    [Route("/TR073_IncASHemPlaiThorEtatChocFin")]
    public class TR073_IncASHemPlaiThorEtatChocFin : ComponentBase
    {
        [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
        [Inject] IJSRuntime JSRuntime { get; set; } = default!;
        [Inject] DBContext _context { get; set; } = default!;
        /// <summary>
        /// This is the source of every displayed string. It is null while the constructor runs and
        /// is set by injection before the first render.
        /// </summary>
        [Inject] ILocalizationResourceManager _resourceManager { get; set; } = default!;
        [Inject] NavigationManager _navigationManager { get; set; } = default!;

        /// <summary>
        /// Sequence numbers 0 to 39 are fixed literals that Blazor's diffing matches across
        /// renders, so any added element needs a new unique number. The __builder2 and __builder3
        /// lambdas are RenderFragments that run when the owning component renders its ChildContent,
        /// not during this call.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<TitrePage>(0);
            __builder.AddComponentParameter(1, "nomPage", "TR073_IncASHemPlaiThorEtatChocFin // b117.1");
            __builder.AddAttribute(2, "ChildContent", (RenderFragment)((__builder2) => {
                // The MarkupString cast inserts the resource text as raw HTML without encoding, so
                // any tags in it are rendered as elements.
                __builder2.AddContent(3, (MarkupString)TR073_titre.Localized);
            }
            ));
            __builder.CloseComponent();
            __builder.AddMarkupContent(4, "\r\n\r\n");
            __builder.OpenComponent<ZoneContenu>(5);
            __builder.AddAttribute(6, "ChildContent", (RenderFragment)((__builder2) => {
                __builder2.OpenComponent<Precision>(7);
                // TypeCheck only fixes the parameter's static type and passes the value through
                // unchanged. This Precision gets Type Crochet and a Texte, while the later one
                // gets Type Mot plus a Mot.
                __builder2.AddComponentParameter(8, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.Precision.TypePrecision>(Precision.TypePrecision.Crochet));
                __builder2.AddComponentParameter(9, "Texte", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(TR073_precision.Localized));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(10, "\r\n\r\n    ");
                __builder2.OpenElement(11, "h2");
                __builder2.AddAttribute(12, "class", "app-fs-4");
                __builder2.AddContent(13, (MarkupString)TR073_soustitre.Localized);
                __builder2.CloseElement();
                __builder2.AddMarkupContent(14, "\r\n\r\n    ");
                __builder2.OpenComponent<BoiteJaune>(15);
                __builder2.AddComponentParameter(16, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.BoiteJaune.TypeBoiteJaune>(BoiteJaune.TypeBoiteJaune.SansTitre));
                __builder2.AddAttribute(17, "ChildContent", (RenderFragment)((__builder3) => {
                    __builder3.AddContent(18, (MarkupString)TR073_boiteJauneContenu.Localized);
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(19, "\r\n\r\n    ");
                __builder2.OpenComponent<ZoneFondBlanc>(20);
                __builder2.AddAttribute(21, "ChildContent", (RenderFragment)((__builder3) => {
                    __builder3.OpenElement(22, "ol");
                    // Numbering starts at 11, so the first li in the resource shows as 11 and the
                    // second as 12. The resource must supply the li items itself, because only the
                    // ol wrapper is built here.
                    __builder3.AddAttribute(23, "start", "11");
                    // This key is shared with TR074 and TR075, which render the same items but
                    // start the numbering at 13.
                    __builder3.AddContent(24, (MarkupString)TR073_fondBlancContenu.Localized);
                    __builder3.CloseElement();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(25, "\r\n    ");
                __builder2.OpenComponent<Precision>(26);
                __builder2.AddComponentParameter(27, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.Precision.TypePrecision>(Precision.TypePrecision.Mot));
                __builder2.AddComponentParameter(28, "Mot", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(TR073_precisionMot.Localized));
                __builder2.AddComponentParameter(29, "Texte", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(TR073_precision2Texte.Localized));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(30, "\r\n    ");
                __builder2.OpenComponent<BoiteJaune>(31);
                __builder2.AddComponentParameter(32, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.BoiteJaune.TypeBoiteJaune>(BoiteJaune.TypeBoiteJaune.SansTitre));
                __builder2.AddAttribute(33, "ChildContent", (RenderFragment)((__builder3) => {
                    __builder3.AddContent(34, (MarkupString)TR073_boiteJaune2Contenu.Localized);
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(35, "\r\n    ");
                __builder2.OpenComponent<EnAttendantSecours>(36);
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(37, "\r\n\r\n    ");
                __builder2.OpenComponent<Modale>(38);
                __builder2.AddComponentParameter(39, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.Modale.TypeModale>(Modale.TypeModale.ChocSignes));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
        }
        /// <summary>
        /// These are get-only and assigned once in the constructor. Each holds a lambda over a
        /// resource key, not the text itself.
        /// </summary>
        public LocalizedString TR073_titre { get; }
        public LocalizedString TR073_precision { get; }
        public LocalizedString TR073_soustitre { get; }
        public LocalizedString TR073_boiteJauneContenu { get; }
        public LocalizedString TR073_fondBlancContenu { get; }
        public LocalizedString TR073_precisionMot { get; }
        public LocalizedString TR073_precision2Texte { get; }
        public LocalizedString TR073_boiteJaune2Contenu { get; }


        /// <summary>
        /// The lookups sit in lambdas because _resourceManager is still null here; indexing it
        /// directly would throw, while the lambda reads it later, after injection. The ?? "" turns
        /// a null lookup into an empty string instead of passing null on.
        /// </summary>
        public TR073_IncASHemPlaiThorEtatChocFin()
        {
            TR073_titre = new LocalizedString(() => _resourceManager["Commun-trau-IncRespire"] ?? "");
            // Only this precision key is specific to the page. The other seven are Commun keys
            // that TR074 and TR075 also read, so editing them changes all three pages.
            TR073_precision = new LocalizedString(() => _resourceManager["TR073_IncASHemPlaiThorEtatChocFin-precision"] ?? "");
            TR073_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            TR073_boiteJauneContenu = new LocalizedString(() => _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "");
            TR073_precisionMot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            TR073_precision2Texte = new LocalizedString(() => _resourceManager["Commun_AppSec-RienBoireManger"] ?? "");
            TR073_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_AppSec-HemEtatChocFin-fondBlanc2-contenu"] ?? "");
            TR073_boiteJaune2Contenu = new LocalizedString(() => _resourceManager["Commun_IncResp-boitejaune-demeurer-urgence-DEA"] ?? "");
        }
    }
}
