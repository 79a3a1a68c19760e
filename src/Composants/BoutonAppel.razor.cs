/*
 * Renders one phone contact as a tel: link that shows the contact's number. In the Base and Custom
 * layouts the name appears in bold above the number. In the SansNom layouts the number appears
 * alone with its own style. The Custom and SansNomCustom layouts add a delete button. A click on
 * it runs SupprimerContact, which removes Contact through the injected data context and then
 * raises OnContactSupprime with the contact's Id as text. Contact must be set before the first
 * render, because every branch dereferences it.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Secourisme.Components.Composants.Entites;

namespace Secourisme.Components.Composants
{
    public class BoutonAppel : ComponentBase
    {
        /// <summary>
        /// Base and SansNom are display-only; Custom and SansNomCustom also render the delete
        /// button. Base is the default when no Type is passed.
        /// </summary>
        public enum TypeBoutonAppel { Base, Custom, SansNom, SansNomCustom, }

        /// <summary>
        /// Every layout reads Numero, and the Base and Custom layouts also read Nom. Nothing checks
        /// for null before these reads.
        /// </summary>
        [Parameter]
        public Contact? Contact { get; set; }

        [Parameter]
        public TypeBoutonAppel Type { get; set; }

        /// <summary>
        /// Receives the deleted contact's Id converted to a string, for example "7" for Id 7. It is
        /// raised only after the delete call has completed.
        /// </summary>
        [Parameter]
        public EventCallback<string> OnContactSupprime { get; set; }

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

        /// <summary>
        /// Deletion comes first and the parent is notified second, so if DeleteItemAsync throws,
        /// OnContactSupprime is not raised. The method is called only from the delete buttons of
        /// the Custom and SansNomCustom layouts.
        /// </summary>
        public async void SupprimerContact()
        {
            await _context.DeleteItemAsync<Contact>(Contact!);
            await OnContactSupprime.InvokeAsync(Contact!.Id.ToString());
        }

        /// <summary>
        /// Label text for the hidden span inside the delete button. The text is fetched again each
        /// time Localized is read during rendering, so it reflects what the resource manager
        /// returns at that moment.
        /// </summary>
        public LocalizationResourceManager.Maui.LocalizedString accessibilite_btn_effacer { get; }

        public BoutonAppel()
        {
            // Injected properties are still unset while the constructor runs, so the lookup must
            // stay inside the lambda, which reads _resourceManager only later at render time. A
            // null lookup result becomes an empty label.
            accessibilite_btn_effacer = new LocalizationResourceManager.Maui.LocalizedString(() => _resourceManager["accessibilite_boutonappel_effacer"] ?? "");
        }

        /// <summary>
        /// Each layout has its own range of sequence numbers (0 to 13, 14 to 35, 36 to 45, 46 to
        /// 62), so switching Type makes the diff rebuild the button instead of patching it.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            switch (Type)
            {
                case TypeBoutonAppel.Base:
                    __builder.OpenElement(0, "div");
                    __builder.AddAttribute(1, "class", "d-flex align-items-center app-btn-appel bg-white");
                    __builder.OpenElement(2, "a");
                    // The href is "tel:" followed by the raw number with no formatting; for
                    // example, Numero "123" gives "tel:123".
                    __builder.AddAttribute(3, "href", "tel:" + Contact!.Numero);
                    __builder.AddAttribute(4, "class", "btn flex-grow-1 app-btn-numero text-start border-0 bg-white");
                    __builder.OpenElement(5, "div");
                    __builder.AddAttribute(6, "class", "verticalAlignmentCenter");
                    __builder.OpenElement(7, "div");
                    __builder.AddAttribute(8, "class", "fw-bold");
                    __builder.AddContent(9, Contact!.Nom);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(10, "\r\n                        ");
                    __builder.OpenElement(11, "div");
                    __builder.AddAttribute(12, "class", "text-nowrap");
                    __builder.AddContent(13, Contact!.Numero);
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                    break;
                case TypeBoutonAppel.Custom:
                    __builder.OpenElement(14, "div");
                    // Only this layout gives the wrapper an id: "t-" followed by the Id, so Id 7
                    // gives "t-7". Rows get distinct ids only as long as their Ids differ.
                    __builder.AddAttribute(15, "id", "t-" + Contact!.Id);
                    __builder.AddAttribute(16, "class", "d-flex align-items-center app-btn-appel bg-white");
                    __builder.OpenElement(17, "a");
                    __builder.AddAttribute(18, "href", "tel:" + Contact!.Numero);
                    __builder.AddAttribute(19, "class", "btn flex-grow-1 app-btn-numero text-start border-0 bg-white");
                    __builder.OpenElement(20, "div");
                    __builder.AddAttribute(21, "class", "verticalAlignmentCenter");
                    __builder.OpenElement(22, "div");
                    __builder.AddAttribute(23, "class", "fw-bold");
                    __builder.AddContent(24, Contact!.Nom);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(25, "\r\n                        ");
                    __builder.OpenElement(26, "div");
                    __builder.AddAttribute(27, "class", "text-nowrap");
                    __builder.AddContent(28, Contact!.Numero);
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.AddMarkupContent(29, "\r\n                ");
                    __builder.OpenElement(30, "button");
                    __builder.AddAttribute(31, "class", "app-btn-supprimer border-0 bg-white");
                    // Binding the callback to this component means the component is re-rendered
                    // after SupprimerContact returns.
                    __builder.AddAttribute(32, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SupprimerContact));
                    __builder.OpenElement(33, "span");
                    __builder.AddAttribute(34, "class", "visually-hidden");
                    // The span is visually hidden, so this localized text is the button's only
                    // name, and it is read by assistive technology. It is inserted as markup, so
                    // HTML in the resource text is kept.
                    __builder.AddContent(35, (MarkupString)accessibilite_btn_effacer.Localized);
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                    break;
                case TypeBoutonAppel.SansNom:
                    __builder.OpenElement(36, "div");
                    __builder.AddAttribute(37, "class", "d-flex align-items-center app-btn-appel bg-white");
                    __builder.OpenElement(38, "a");
                    __builder.AddAttribute(39, "href", "tel:" + Contact!.Numero);
                    __builder.AddAttribute(40, "class", "btn flex-grow-1 app-btn-numero text-start border-0 bg-white");
                    __builder.OpenElement(41, "div");
                    __builder.AddAttribute(42, "class", "verticalAlignmentCenter");
                    __builder.OpenElement(43, "div");
                    // The SansNom layouts show only the number, with this class, in place of the
                    // bold name and nowrap number pair.
                    __builder.AddAttribute(44, "class", "d-block app-btn-appel-911");
                    __builder.AddContent(45, Contact!.Numero);
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                    break;
                case TypeBoutonAppel.SansNomCustom:
                    __builder.OpenElement(46, "div");
                    __builder.AddAttribute(47, "class", "d-flex align-items-center app-btn-appel bg-white");
                    __builder.OpenElement(48, "a");
                    __builder.AddAttribute(49, "href", "tel:" + Contact!.Numero);
                    __builder.AddAttribute(50, "class", "btn flex-grow-1 app-btn-numero text-start border-0 bg-white");
                    __builder.OpenElement(51, "div");
                    __builder.AddAttribute(52, "class", "verticalAlignmentCenter");
                    __builder.OpenElement(53, "div");
                    __builder.AddAttribute(54, "class", "d-block app-btn-appel-911");
                    __builder.AddContent(55, Contact!.Numero);
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.AddMarkupContent(56, "\r\n                ");
                    __builder.OpenElement(57, "button");
                    __builder.AddAttribute(58, "class", "app-btn-supprimer border-0 bg-white");
                    // Same handler as in the Custom layout, so deletion and notification behave
                    // the same in both layouts.
                    __builder.AddAttribute(59, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SupprimerContact));
                    __builder.OpenElement(60, "span");
                    __builder.AddAttribute(61, "class", "visually-hidden");
                    __builder.AddContent(62, (MarkupString)accessibilite_btn_effacer.Localized);
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                    break;
            }
        }
    }
}
