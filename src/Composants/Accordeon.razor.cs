/*
 * Builds Bootstrap collapsible-panel markup by hand on a RenderTreeBuilder, in one of several
 * looks chosen by Type. Each case in BuildRenderTree chains the helpers in a fixed order:
 * OuvrirConteneur and OuvrirItem open the outer divs, OuvrirBouton opens the header and its
 * button, the title goes inside the button, and AjouterCorps closes everything. Id is shared by
 * all the helpers to tie the button to its collapsible block. Each helper takes a starting
 * sequence number and uses a fixed block of numbers after it, so every case reserves its own
 * range.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Secourisme.Data;
using Microsoft.Extensions.Localization;
using Secourisme.Resources.Languages;
using LocalizationResourceManager.Maui;

namespace Secourisme.Components.Composants
{
    public class Accordeon : ComponentBase
    {
        /// <summary>
        /// The values differ in the border class (none, border-dark or border-dark-subtle), bold or
        /// light title, one or two title lines, a number before the title, or a decorative letter.
        /// Since Base is the first member, an unset Type renders the Base look.
        /// </summary>
        public enum TypeAccordeon { Base, BaseNumero, BordureFoncee, BordureFoncee2Lignes, Base2Lignes, BordureMoyen, BordureMoyen2Lignes, Lettrine }

        [Parameter] public string Id { get; set; }
        [Parameter] public string Numerotation { get; set; }
        [Parameter] public string Titre { get; set; }
        [Parameter] public string Titre2 { get; set; }
        [Parameter] public string Lettre { get; set; }
        [Parameter] public TypeAccordeon Type { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }


        [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime? JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }

        // Espace entre les éléments
        private const string Espace = "\r\n";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Each case must call OuvrirConteneur, OuvrirItem and OuvrirBouton before
            // AjouterCorps, because AjouterCorps closes exactly the two divs, the h2 and the
            // button that those helpers leave open. A Type value not listed here renders nothing.
            switch (Type)
            {
                case TypeAccordeon.Base:
                    // The cases use separate, non-overlapping sequence ranges (Base 0 to 22,
                    // BaseNumero 23 to 50, and so on up to Lettrine 190 to 216), so frames from
                    // two different looks are never matched against each other when Type changes.
                    // For example, here container 0-2, item 3-4, button 5-13, title 14, body
                    // 15-22.
                    OuvrirConteneur(builder, 0, "accordion accordion-flush mb-3");
                    OuvrirItem(builder, 3, "accordion-item");
                    OuvrirBouton(builder, 5, "accordion-button collapsed fw-light");
                    // MarkupString makes the renderer insert Titre as HTML, so tags in the title
                    // are rendered instead of shown as text.
                    builder.AddContent(14, new MarkupString(Titre));
                    AjouterCorps(builder, 15);
                    break;

                case TypeAccordeon.BaseNumero:
                    OuvrirConteneur(builder, 23, "accordion accordion-flush mb-3");
                    OuvrirItem(builder, 26, "accordion-item");
                    OuvrirBouton(builder, 28, "accordion-button collapsed fw-light");
                    // The number sits in its own span, top-aligned, and is added as plain text,
                    // unlike the title beside it, which is inserted as markup.
                    builder.OpenElement(37, "span");
                    builder.AddAttribute(38, "class", "me-2 align-self-start");
                    builder.AddContent(39, Numerotation);
                    builder.CloseElement();
                    builder.AddMarkupContent(40, Espace);
                    builder.OpenElement(41, "span");
                    builder.AddContent(42, new MarkupString(Titre));
                    builder.CloseElement();
                    AjouterCorps(builder, 43);
                    break;

                case TypeAccordeon.BordureFoncee:
                    OuvrirConteneur(builder, 51, "accordion accordion-flush mb-3 app-accordion-border border-dark");
                    OuvrirItem(builder, 54, "accordion-item");
                    OuvrirBouton(builder, 56, "accordion-button collapsed fw-bold");
                    builder.AddContent(65, new MarkupString(Titre));
                    AjouterCorps(builder, 66);
                    break;

                case TypeAccordeon.BordureFoncee2Lignes:
                    OuvrirConteneur(builder, 74, "accordion accordion-flush mb-3 app-accordion-border border-dark");
                    OuvrirItem(builder, 77, "accordion-item");
                    OuvrirBouton(builder, 79, "accordion-button collapsed fw-bold");
                    AjouterTitre2Lignes(builder, 88);
                    AjouterCorps(builder, 97);
                    break;

                case TypeAccordeon.Base2Lignes:
                    OuvrirConteneur(builder, 105, "accordion accordion-flush mb-3");
                    OuvrirItem(builder, 108, "accordion-item");
                    OuvrirBouton(builder, 110, "accordion-button collapsed fw-bold");
                    AjouterTitre2Lignes(builder, 119);
                    AjouterCorps(builder, 128);
                    break;

                case TypeAccordeon.BordureMoyen:
                    OuvrirConteneur(builder, 136, "accordion accordion-flush mb-3 app-accordion-border border-dark-subtle");
                    OuvrirItem(builder, 139, "accordion-item");
                    OuvrirBouton(builder, 141, "accordion-button collapsed fw-bold");
                    builder.AddContent(150, new MarkupString(Titre));
                    AjouterCorps(builder, 151);
                    break;

                case TypeAccordeon.BordureMoyen2Lignes:
                    OuvrirConteneur(builder, 159, "accordion accordion-flush mb-3 app-accordion-border border-dark-subtle");
                    OuvrirItem(builder, 162, "accordion-item");
                    OuvrirBouton(builder, 164, "accordion-button collapsed fw-bold");
                    AjouterTitre2Lignes(builder, 173);
                    AjouterCorps(builder, 182);
                    break;

                case TypeAccordeon.Lettrine:
                    OuvrirConteneur(builder, 190, "d-flex align-items-center accordion accordion-flush mb-3 app-accordion-lettrine");
                    builder.OpenElement(193, "div");
                    // The letter is only a CSS class suffix, so Lettre "B" gives
                    // "app-accordion-lettrine-lettre-B". The div stays empty and aria-hidden, so
                    // screen readers skip it.
                    builder.AddAttribute(194, "class", "app-accordion-lettrine-lettre app-accordion-lettrine-lettre-" + Lettre);
                    builder.AddAttribute(195, "aria-hidden", "true");
                    builder.CloseElement();
                    builder.AddMarkupContent(196, Espace);
                    OuvrirItem(builder, 197, "accordion-item flex-fill");
                    OuvrirBouton(builder, 199, "accordion-button collapsed fw-bold");
                    builder.AddContent(208, new MarkupString(Titre));
                    AjouterCorps(builder, 209);
                    break;
            }
        }

        // Bloc extérieur de l'accordéon (3 numéros)
        private void OuvrirConteneur(RenderTreeBuilder builder, int sequence, string classe)
        {
            // The div is left open; AjouterCorps closes it last. Its id is the one that the
            // collapsible block names as its parent.
            builder.OpenElement(sequence, "div");
            builder.AddAttribute(sequence + 1, "class", classe);
            builder.AddAttribute(sequence + 2, "id", Id);
        }

        // Élément de l'accordéon (2 numéros)
        private static void OuvrirItem(RenderTreeBuilder builder, int sequence, string classe)
        {
            builder.OpenElement(sequence, "div");
            builder.AddAttribute(sequence + 1, "class", classe);
        }

        // En-tête et bouton d'ouverture (9 numéros)
        private void OuvrirBouton(RenderTreeBuilder builder, int sequence, string classe)
        {
            // Both the h2 and the button stay open so the caller can put the title inside the
            // button. aria-expanded "false" matches the "collapsed" class and the body that starts
            // hidden.
            builder.OpenElement(sequence, "h2");
            builder.AddAttribute(sequence + 1, "class", "accordion-header");
            builder.OpenElement(sequence + 2, "button");
            builder.AddAttribute(sequence + 3, "class", classe);
            builder.AddAttribute(sequence + 4, "type", "button");
            builder.AddAttribute(sequence + 5, "data-bs-toggle", "collapse");
            // The target and aria-controls are built from Id. With Id "a1", the button points to
            // "#a1-contenu", which AjouterCorps gives as the id of the body.
            builder.AddAttribute(sequence + 6, "data-bs-target", "#" + Id + "-contenu");
            builder.AddAttribute(sequence + 7, "aria-expanded", "false");
            builder.AddAttribute(sequence + 8, "aria-controls", Id + "-contenu");
        }

        // Titre sur deux lignes (9 numéros)
        private void AjouterTitre2Lignes(RenderTreeBuilder builder, int sequence)
        {
            // The outer span wraps both lines, and each inner span is d-block so the second title
            // starts on a new line. Every span opened here is closed here.
            builder.OpenElement(sequence, "span");
            builder.AddAttribute(sequence + 1, "class", "d-block");
            builder.OpenElement(sequence + 2, "span");
            builder.AddAttribute(sequence + 3, "class", "d-block");
            builder.AddContent(sequence + 4, new MarkupString(Titre));
            builder.CloseElement();
            builder.AddMarkupContent(sequence + 5, Espace);
            builder.OpenElement(sequence + 6, "span");
            builder.AddAttribute(sequence + 7, "class", "d-block mt-1 fw-light");
            builder.AddContent(sequence + 8, new MarkupString(Titre2));
            builder.CloseElement();
            builder.CloseElement();
        }

        // Ferme l'en-tête, ajoute le contenu repliable puis ferme l'accordéon (8 numéros)
        private void AjouterCorps(RenderTreeBuilder builder, int sequence)
        {
            // These two closes end the button and then the h2 opened by OuvrirBouton, so the
            // collapsible block becomes a sibling of the header inside the item.
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(sequence, Espace);
            builder.OpenElement(sequence + 1, "div");
            builder.AddAttribute(sequence + 2, "id", Id + "-contenu");
            builder.AddAttribute(sequence + 3, "class", "accordion-collapse collapse");
            // data-bs-parent refers to the container id set in OuvrirConteneur, with a leading "#"
            // as a CSS selector.
            builder.AddAttribute(sequence + 4, "data-bs-parent", "#" + Id);
            builder.OpenElement(sequence + 5, "div");
            builder.AddAttribute(sequence + 6, "class", "accordion-body");
            builder.AddContent(sequence + 7, ChildContent);
            builder.CloseElement();
            builder.CloseElement();
            // The last two closes end the item div and the container div, so the element tree is
            // balanced again.
            builder.CloseElement();
            builder.CloseElement();
        }
    }


}
