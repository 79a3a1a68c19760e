/*
 * Builds a routed Blazor page from a TitrePage heading and, inside ZoneContenu, a Crochet-type
 * Precision, an h2 subtitle, two BoiteJaune boxes around an ordered list in ZoneFondBlanc, a
 * Mot-type Precision, EnAttendantSecours and a ChocSignes Modale. Its structure and keys match
 * TR073, except for its own precision key and a list that starts at 13. All text comes from the
 * injected resource manager through LocalizedString properties set up in the constructor.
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
    /// <summary>
    /// This is a fixed route with no parameters, so the page reads nothing from the URL.
    /// </summary>
    [Route("/TR074_IncASHemSecMemEtatChocFin")]
    public class TR074_IncASHemSecMemEtatChocFin : ComponentBase
    {
        [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = default!;
        [Inject] IJSRuntime JSRuntime { get; set; } = default!;
        [Inject] DBContext _context { get; set; } = default!;
        [Inject] ILocalizationResourceManager _resourceManager { get; set; } = default!;
        [Inject] NavigationManager _navigationManager { get; set; } = default!;

        /// <summary>
        /// Builds the whole page in one pass with no conditions or loops, so the output depends
        /// only on the resource texts. Sequence numbers must stay unique and constant for Blazor to
        /// diff renders correctly.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<TitrePage>(0);
            // A literal identifier handed to TitrePage as nomPage. Unlike the title in
            // ChildContent, it is not localized.
            __builder.AddComponentParameter(1, "nomPage", "TR074_IncASHemSecMemEtatChocFin // b118.1");
            __builder.AddAttribute(2, "ChildContent", (RenderFragment)((__builder2) => {
                __builder2.AddContent(3, (MarkupString)TR074_titre.Localized);
            }
            ));
            __builder.CloseComponent();
            __builder.AddMarkupContent(4, "\r\n\r\n");
            __builder.OpenComponent<ZoneContenu>(5);
            __builder.AddAttribute(6, "ChildContent", (RenderFragment)((__builder2) => {
                __builder2.OpenComponent<Precision>(7);
                __builder2.AddComponentParameter(8, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.Precision.TypePrecision>(Precision.TypePrecision.Crochet));
                __builder2.AddComponentParameter(9, "Texte", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(TR074_precision.Localized));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(10, "\r\n\r\n    ");
                __builder2.OpenElement(11, "h2");
                // The h2 carries the app-fs-4 class, and its content is the subtitle resource
                // inserted as raw HTML.
                __builder2.AddAttribute(12, "class", "app-fs-4");
                __builder2.AddContent(13, (MarkupString)TR074_soustitre.Localized);
                __builder2.CloseElement();
                __builder2.AddMarkupContent(14, "\r\n\r\n    ");
                __builder2.OpenComponent<BoiteJaune>(15);
                __builder2.AddComponentParameter(16, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.BoiteJaune.TypeBoiteJaune>(BoiteJaune.TypeBoiteJaune.SansTitre));
                __builder2.AddAttribute(17, "ChildContent", (RenderFragment)((__builder3) => {
                    __builder3.AddContent(18, (MarkupString)TR074_boiteJauneContenu.Localized);
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(19, "\r\n\r\n    ");
                __builder2.OpenComponent<ZoneFondBlanc>(20);
                __builder2.AddAttribute(21, "ChildContent", (RenderFragment)((__builder3) => {
                    __builder3.OpenElement(22, "ol");
                    // Numbering starts at 13, so a resource with three li items shows 13, 14 and
                    // 15. TR073 renders the same resource key from 11, so the start value alone
                    // sets each page's numbering.
                    __builder3.AddAttribute(23, "start", "13");
                    __builder3.AddContent(24, (MarkupString)TR074_fondBlancContenu.Localized);
                    __builder3.CloseElement();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(25, "\r\n    ");
                __builder2.OpenComponent<Precision>(26);
                // Type Mot takes both a Mot and a Texte, here the shared note word and the shared
                // text. Both are passed as plain strings, not as MarkupString.
                __builder2.AddComponentParameter(27, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.Precision.TypePrecision>(Precision.TypePrecision.Mot));
                __builder2.AddComponentParameter(28, "Mot", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(TR074_precisionMot.Localized));
                __builder2.AddComponentParameter(29, "Texte", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(TR074_precision2Texte.Localized));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(30, "\r\n    ");
                __builder2.OpenComponent<BoiteJaune>(31);
                __builder2.AddComponentParameter(32, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.BoiteJaune.TypeBoiteJaune>(BoiteJaune.TypeBoiteJaune.SansTitre));
                __builder2.AddAttribute(33, "ChildContent", (RenderFragment)((__builder3) => {
                    __builder3.AddContent(34, (MarkupString)TR074_boiteJaune2Contenu.Localized);
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(35, "\r\n    ");
                __builder2.OpenComponent<EnAttendantSecours>(36);
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(37, "\r\n\r\n    ");
                // Modale receives only Type ChocSignes, with no child content.
                __builder2.OpenComponent<Modale>(38);
                __builder2.AddComponentParameter(39, "Type", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Secourisme.Components.Composants.Modale.TypeModale>(Modale.TypeModale.ChocSignes));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
        }
        /// <summary>
        /// These are read-only. Each wraps a lambda over one resource key and is read through
        /// Localized during rendering.
        /// </summary>
        public LocalizedString TR074_titre { get; }
        public LocalizedString TR074_precision { get; }
        public LocalizedString TR074_soustitre { get; }
        public LocalizedString TR074_boiteJauneContenu { get; }
        public LocalizedString TR074_fondBlancContenu { get; }
        public LocalizedString TR074_precisionMot { get; }
        public LocalizedString TR074_precision2Texte { get; }
        public LocalizedString TR074_boiteJaune2Contenu { get; }


        /// <summary>
        /// This runs before dependency injection, which is why each lookup is wrapped in a lambda
        /// instead of evaluated here: _resourceManager is still null at this point. The ?? ""
        /// replaces a null result from the indexer with an empty string, so the page gets a blank
        /// instead of null.
        /// </summary>
        public TR074_IncASHemSecMemEtatChocFin()
        {
            TR074_titre = new LocalizedString(() => _resourceManager["Commun-trau-IncRespire"] ?? "");
            // This is the only page-specific key; every other key here is identical to the ones
            // TR073 and TR075 use.
            TR074_precision = new LocalizedString(() => _resourceManager["TR074_IncASHemSecMemEtatChocFin-precision"] ?? "");
            TR074_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            TR074_boiteJauneContenu = new LocalizedString(() => _resourceManager["Commun-reaviser-services-prehospitaliers"] ?? "");
            TR074_precisionMot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            TR074_precision2Texte = new LocalizedString(() => _resourceManager["Commun_AppSec-RienBoireManger"] ?? "");
            TR074_fondBlancContenu = new LocalizedString(() => _resourceManager["Commun_AppSec-HemEtatChocFin-fondBlanc2-contenu"] ?? "");
            TR074_boiteJaune2Contenu = new LocalizedString(() => _resourceManager["Commun_IncResp-boitejaune-demeurer-urgence-DEA"] ?? "");
        }
    }
}
