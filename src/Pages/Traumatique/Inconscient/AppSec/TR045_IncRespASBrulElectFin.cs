/*
 * Builds a fixed page of localized first-aid instructions as a Blazor component whose render tree
 * is written by hand instead of from markup. The constructor binds each displayed text to a
 * resource key through a deferred lookup. BuildRenderTree then reads those bindings in a set
 * order: the page title, a bracketed note, an intervention heading, a numbered list starting at 8,
 * a yellow box without a title, and finally the EnAttendantSecours block. Nothing changes after
 * construction, so the output depends only on what the resource manager returns for each key.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using LocalizationResourceManager.Maui;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;

namespace Secourisme.Components.Pages.Traumatique.Inconscient.AppSec
{
    // TR045_IncRespASBrulElectFin // b111
    [Route("/TR045_IncRespASBrulElectFin")]
    public class TR045_IncRespASBrulElectFin : ComponentBase
    {
        [Inject] private Microsoft.Extensions.Localization.IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }
        /// <summary>
        /// Source of every text on the page; the framework sets it only after the constructor has
        /// run, so it can be read only inside the deferred lookups below.
        /// </summary>
        [Inject] private LocalizationResourceManager.Maui.ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }

        public LocalizedString TR045_titre { get; }

        public LocalizedString TR045_precision { get; }

        public LocalizedString TR045_soustitre { get; }

        public LocalizedString TR045_boiteJaune1Contenu { get; }

        public LocalizedString TR045_fondBlancContenu { get; }

        /// <summary>
        /// Each LocalizedString gets a lambda rather than a string because _resourceManager is
        /// still null while the constructor runs; the key is looked up only when Localized is read
        /// during rendering, and a missing value becomes empty text instead of null.
        /// </summary>
        public TR045_IncRespASBrulElectFin()
        {
            TR045_titre = new(() => _resourceManager["Commun-trau-IncRespire"] ?? "");
            TR045_precision = new(() => _resourceManager["TR045_IncRespASBrulElectFin-precision"] ?? "");
            TR045_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");
            // The other two pages shown here read this same key, so changing its resource text
            // changes all three.
            TR045_boiteJaune1Contenu = new(() => _resourceManager["Commun_IncRespASBrul-boitejaune-demeurer-pres"] ?? "");
            TR045_fondBlancContenu = new(() => _resourceManager["TR045_IncRespASBrulElectFin-fondblanc-contenu"] ?? "");
        }

        /// <summary>
        /// Sequence numbers 0 to 26 are literal constants that the renderer uses to match frames
        /// between renders, so each call site keeps one fixed number and any added element needs an
        /// unused one.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR045_IncRespASBrulElectFin // b111");
            // The MarkupString cast inserts the resource text as raw HTML, so tags inside the
            // translation render as elements instead of as visible text.
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
                titre.AddContent(3, (MarkupString)TR045_titre.Localized)));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenComponent<Precision>(7);
                // Texte is passed as a plain string rather than as markup content, so the
                // Precision component decides how it is shown.
                zone.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                zone.AddComponentParameter(9, "Texte", TR045_precision.Localized);
                zone.CloseComponent();
                zone.AddMarkupContent(10, "\r\n\r\n    ");

                zone.OpenElement(11, "h2");
                zone.AddAttribute(12, "class", "app-fs-4");
                zone.AddContent(13, (MarkupString)TR045_soustitre.Localized);
                zone.CloseElement();
                zone.AddMarkupContent(14, "\r\n\r\n    ");

                zone.OpenComponent<ZoneFondBlanc>(15);
                zone.AddAttribute(16, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(17, "ol");
                    // Because the list starts at 8, li items in the resource text are numbered 8,
                    // 9 and so on, not from 1.
                    fondBlanc.AddAttribute(18, "start", "8");
                    fondBlanc.AddContent(19, (MarkupString)TR045_fondBlancContenu.Localized);
                    fondBlanc.CloseElement();
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(20, "\r\n\r\n    ");

                zone.OpenComponent<BoiteJaune>(21);
                zone.AddComponentParameter(22, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
                zone.AddAttribute(23, "ChildContent", (RenderFragment)(boite =>
                    boite.AddContent(24, (MarkupString)TR045_boiteJaune1Contenu.Localized)));
                zone.CloseComponent();
                zone.AddMarkupContent(25, "\r\n\r\n    ");

                zone.OpenComponent<EnAttendantSecours>(26);
                zone.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
