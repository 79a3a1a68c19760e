/*
 * Renders a fixed block: an h3 title and a card paragraph, whose texts come from the resource
 * manager at render time. After them come two Precision notes, Oeil and ServicesPrehospitaliers,
 * and then a Modale of type ABC. The component takes no parameters, so every instance shows the
 * same content.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;

namespace Secourisme.Components.Composants
{
    public class EnAttendantSecours: ComponentBase
    {
        /// <summary>
        /// Both strings run their lookup each time Localized is read, so the text matches what the
        /// resource manager returns at every render.
        /// </summary>
        public LocalizedString EnAttendantSecours_titre { get; }
        public LocalizedString EnAttendantSecours_texte { get; }

        [Inject]
        private Microsoft.Extensions.Localization.IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; } = null!;

        [Inject]
        private IJSRuntime JSRuntime { get; set; } = null!;

        [Inject]
        private Secourisme.Data.DBContext _context { get; set; } = null!;

        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; } = null!;

        [Inject]
        private NavigationManager _navigationManager { get; set; } = null!;

        public EnAttendantSecours()
        {
            // The lookups are deferred into lambdas because injected properties are still unset
            // during construction. A null result becomes an empty string.
            EnAttendantSecours_titre = new LocalizedString(() => _resourceManager["EnAttendantSecours-titre"] ?? "");
            EnAttendantSecours_texte = new LocalizedString(() => _resourceManager["EnAttendantSecours-texte"] ?? "");
        }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "h3");
            __builder.AddAttribute(1, "class", "app-fs-3");
            // The MarkupString cast keeps HTML in the resource text, for both the title and the
            // card paragraph.
            __builder.AddContent(2, (MarkupString)EnAttendantSecours_titre.Localized);
            __builder.CloseElement();
            __builder.AddMarkupContent(3, "\r\n        ");
            __builder.OpenElement(4, "div");
            __builder.AddAttribute(5, "class", "app-card");
            __builder.OpenElement(6, "p");
            __builder.AddContent(7, (MarkupString)EnAttendantSecours_texte.Localized);
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(8, "\r\n        ");
            // The two Precision components are rendered in a fixed order, Oeil first, and each
            // receives only its Type.
            __builder.OpenComponent<Secourisme.Components.Composants.Precision>(9);
            __builder.AddComponentParameter(10, "Type", Precision.TypePrecision.Oeil);
            __builder.CloseComponent();
            __builder.AddMarkupContent(11, "\r\n        ");
            __builder.OpenComponent<Precision>(12);
            __builder.AddComponentParameter(13, "Type", Precision.TypePrecision.ServicesPrehospitaliers);
            __builder.CloseComponent();
            // The Modale with Type ABC comes last and gets no other parameters.
            __builder.OpenComponent<Modale>(14);
            __builder.AddComponentParameter(15, "Type", Modale.TypeModale.ABC);
            __builder.CloseComponent();
        }
    }
}
