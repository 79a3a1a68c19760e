/*
 * Renders one fixed emergency link chosen by Type. Appel911 and AntiPoison are tel: links to
 * numbers written into the markup. AutresNumeros and Simdut are relative links to pages inside the
 * app. Each link is labelled with text that the resource manager returns at render time, inserted
 * as HTML.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;

namespace Secourisme.Components.Composants
{
    public class BoutonUrgence: ComponentBase
    {
        /// <summary>
        /// Appel911 is the first member and therefore the default when no Type is passed; a value
        /// outside the four members renders nothing.
        /// </summary>
        public enum TypeBoutonUrgence { Appel911, AutresNumeros, AntiPoison, Simdut, }

        /// <summary>
        /// Each label wraps a lookup that runs whenever Localized is read, so every render shows
        /// what the resource manager returns at that moment.
        /// </summary>
        public LocalizedString Appeler911 { get; }
        public LocalizedString AutresNumeros { get; }
        public LocalizedString AntiPoison { get; }
        public LocalizedString Simdut { get; }

        [Parameter]
        public TypeBoutonUrgence Type { get; set; }

        [Parameter]
        public string? Texte { get; set; }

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

        public BoutonUrgence()
        {
            // Injected properties are not yet set when the constructor runs. The lambdas capture
            // only this and read _resourceManager later, during rendering. A null lookup becomes
            // an empty string.
            Appeler911 = new LocalizedString(() => _resourceManager["BoutonUrgence-911"] ?? "");
            AutresNumeros = new LocalizedString(() => _resourceManager["BoutonUrgence-autres-numeros"] ?? "");
            AntiPoison = new LocalizedString(() => _resourceManager["BoutonUrgence-anti-poison"] ?? "");
            Simdut = new LocalizedString(() => _resourceManager["BoutonUrgence-simdut"] ?? "");
        }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            switch (Type)
            {
                case TypeBoutonUrgence.Appel911:
                    __builder.OpenElement(0, "a");
                    // The number is fixed in the href; no parameter changes it.
                    __builder.AddAttribute(1, "href", "tel:911");
                    __builder.AddAttribute(2, "class", "app-btn-appel-urgence");
                    // The MarkupString cast keeps any HTML inside the resource text.
                    __builder.AddContent(3, (MarkupString)Appeler911.Localized);
                    __builder.CloseElement();
                    break;
                case TypeBoutonUrgence.AutresNumeros:
                    __builder.OpenElement(4, "a");
                    // A relative href with no tel: prefix, so it is resolved against the page's
                    // base address and opens a page in the app instead of dialling.
                    __builder.AddAttribute(5, "href", "C005_Urg");
                    __builder.AddAttribute(6, "class", "app-btn-autres-numeros");
                    __builder.AddContent(7, (MarkupString)AutresNumeros.Localized);
                    __builder.CloseElement();
                    break;
                case TypeBoutonUrgence.AntiPoison:
                    __builder.OpenElement(8, "a");
                    __builder.AddAttribute(9, "href", "tel:18004635060");
                    __builder.AddAttribute(10, "class", "app-btn-appel-urgence");
                    __builder.AddContent(11, (MarkupString)AntiPoison.Localized);
                    __builder.CloseElement();
                    break;
                case TypeBoutonUrgence.Simdut:
                    __builder.OpenElement(12, "a");
                    __builder.AddAttribute(13, "href", "H004_Simdut");
                    __builder.AddAttribute(14, "class", "app-btn-simdut");
                    __builder.AddContent(15, (MarkupString)Simdut.Localized);
                    __builder.CloseElement();
                    break;
            }
        }
    }
}
