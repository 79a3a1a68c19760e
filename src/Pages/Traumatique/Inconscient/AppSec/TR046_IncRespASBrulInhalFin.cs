/*
 * Builds a fixed page of localized first-aid instructions as a hand-written Blazor render tree.
 * The constructor binds seven texts to resource keys through deferred lookups. BuildRenderTree
 * reads them in a set order: the title, a bracketed note, a titled yellow box, the intervention
 * heading, a numbered list starting at 8, a yellow box without a title, and the EnAttendantSecours
 * block. Most keys begin with Commun and are also read by the other pages shown, so their text is
 * shared. Only the precision and list keys belong to this page alone.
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
    // TR046_IncRespASBrulInhalFin // b112
    [Route("/TR046_IncRespASBrulInhalFin")]
    public class TR046_IncRespASBrulInhalFin : ComponentBase
    {
        [Inject] private Microsoft.Extensions.Localization.IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }
        /// <summary>
        /// Read only inside the deferred lookups, because the framework injects it after the
        /// constructor has finished.
        /// </summary>
        [Inject] private LocalizationResourceManager.Maui.ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }

        public LocalizedString TR046_titre { get; }

        public LocalizedString TR046_precision { get; }

        public LocalizedString TR046_soustitre { get; }

        public LocalizedString TR046_boiteJauneTitre { get; }

        public LocalizedString TR046_boiteJaune1Contenu { get; }

        public LocalizedString TR046_fondBlancContenu { get; }

        public LocalizedString TR046_boiteJaune2Contenu { get; }

        /// <summary>
        /// Lambdas delay each resource lookup until Localized is read while rendering; an eager
        /// lookup here would meet a null _resourceManager. A null result from the indexer falls
        /// back to empty text.
        /// </summary>
        public TR046_IncRespASBrulInhalFin()
        {
            TR046_titre = new(() => _resourceManager["Commun-trau-IncRespire"] ?? "");
            TR046_precision = new(() => _resourceManager["TR046_IncRespASBrulInhalFin-precision"] ?? "");
            TR046_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");
            TR046_boiteJauneTitre = new(() => _resourceManager["Commun_BrulChimFin-boitejaune-titre"] ?? "");
            TR046_boiteJaune1Contenu = new(() => _resourceManager["Commun-BrulInhalFin-boitejaune-contenu"] ?? "");
            TR046_fondBlancContenu = new(() => _resourceManager["TR046_IncRespASBrulInhalFin-fondblanc-contenu"] ?? "");
            // Same key as the final yellow box on the other two pages, so one resource edit
            // changes all three.
            TR046_boiteJaune2Contenu = new(() => _resourceManager["Commun_IncRespASBrul-boitejaune-demeurer-pres"] ?? "");
        }

        /// <summary>
        /// Sequence numbers run from 0 to 32 as fixed literals, one per call site, which is how the
        /// renderer pairs frames between renders; a new element needs a number not yet used here.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR046_IncRespASBrulInhalFin // b112");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
                titre.AddContent(3, (MarkupString)TR046_titre.Localized)));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenComponent<Precision>(7);
                zone.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                zone.AddComponentParameter(9, "Texte", TR046_precision.Localized);
                zone.CloseComponent();
                zone.AddMarkupContent(10, "\r\n\r\n    ");

                zone.OpenComponent<BoiteJaune>(11);
                // The H2 type is the only yellow box here that receives a Titre; the SansTitre box
                // further down gets content only.
                zone.AddComponentParameter(12, "Type", BoiteJaune.TypeBoiteJaune.H2);
                zone.AddComponentParameter(13, "Titre", TR046_boiteJauneTitre.Localized);
                // Content goes through MarkupString, so HTML in the resource text is rendered as
                // elements rather than shown as text.
                zone.AddAttribute(14, "ChildContent", (RenderFragment)(boite =>
                    boite.AddContent(15, (MarkupString)TR046_boiteJaune1Contenu.Localized)));
                zone.CloseComponent();
                zone.AddMarkupContent(16, "\r\n\r\n    ");

                zone.OpenElement(17, "h2");
                zone.AddAttribute(18, "class", "app-fs-4");
                zone.AddContent(19, (MarkupString)TR046_soustitre.Localized);
                zone.CloseElement();
                zone.AddMarkupContent(20, "\r\n\r\n    ");

                zone.OpenComponent<ZoneFondBlanc>(21);
                zone.AddAttribute(22, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(23, "ol");
                    // Numbering begins at 8, so li items in the list text appear as 8, 9 and
                    // onward.
                    fondBlanc.AddAttribute(24, "start", "8");
                    fondBlanc.AddContent(25, (MarkupString)TR046_fondBlancContenu.Localized);
                    fondBlanc.CloseElement();
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(26, "\r\n\r\n    ");

                zone.OpenComponent<BoiteJaune>(27);
                zone.AddComponentParameter(28, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
                // Second yellow box, without a title, reusing the shared closing text.
                zone.AddAttribute(29, "ChildContent", (RenderFragment)(boite =>
                    boite.AddContent(30, (MarkupString)TR046_boiteJaune2Contenu.Localized)));
                zone.CloseComponent();
                zone.AddMarkupContent(31, "\r\n\r\n    ");

                // The EnAttendantSecours block gets no parameters, so it renders the same closing
                // block here as on the other pages.
                zone.OpenComponent<EnAttendantSecours>(32);
                zone.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
