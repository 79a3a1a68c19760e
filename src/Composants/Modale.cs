/*
 * Renders one of a fixed set of information dialogs, chosen by the Type parameter, through a
 * hand-built Blazor render tree instead of Razor markup. Most cases give AfficherModaleBase an
 * element id, a localized title and a content fragment, and it wraps them in a ModaleBase
 * component. The Intox case writes the whole Bootstrap modal markup itself so it can hold two
 * subtitle sections. Content fragments come from Contenu and SousTitreEtContenu, which insert the
 * localized resource text as raw markup.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Composants
{
    public partial class Modale : ComponentBase
    {
        /// <summary>
        /// Every TypeModale member has its own case, so each renders one root: a ModaleBase
        /// component, or a div for Intox. An integer cast outside the enum matches no case and
        /// renders nothing.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            switch (Type)
            {
                case TypeModale.Base:
                    // Base is the only case that reads the Id, Titre and ChildContent parameters.
                    // The inline fragment forwards the caller's content unchanged.
                    AfficherModaleBase(builder, Id, Titre, contenu => contenu.AddContent(0, ChildContent));
                    break;

                case TypeModale.ABC:
                    // From here on each case passes a hard-coded id instead of the Id parameter,
                    // and a title and body taken from resource strings.
                    AfficherModaleBase(builder, "modaleABC", ModaleABC_titre.Localized, Contenu(ModaleABC_contenu));
                    break;

                case TypeModale.SAMPLE:
                    AfficherModaleBase(builder, "modaleSAMPLE", ModaleSAMPLE_titre.Localized, contenu =>
                    {
                        // The cast to MarkupString inserts the resource's HTML as markup instead
                        // of encoding it. The link follows it in the same fragment, numbered 1 to
                        // 6 in that fragment's own sequence range.
                        contenu.AddContent(0, (MarkupString)ModaleSAMPLE_contenu.Localized);
                        contenu.OpenElement(1, "a");
                        contenu.AddAttribute(2, "class", "app-lien-chevron");
                        contenu.AddAttribute(3, "href", "#");
                        // Passing this as receiver makes the component re-render after
                        // CloseModalAndNavigate runs. On the same click, data-bs-dismiss lets
                        // Bootstrap close the dialog, and href '#' keeps the anchor a focusable
                        // link.
                        contenu.AddAttribute(4, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseModalAndNavigate));
                        contenu.AddAttribute(5, "data-bs-dismiss", "modal");
                        contenu.AddContent(6, (MarkupString)ModaleSAMPLE_lien.Localized);
                        contenu.CloseElement();
                    });
                    break;

                case TypeModale.Yeux:
                    // The signs-and-symptoms cases share one title resource and differ only in the
                    // id and in the subtitle/body pair given to SousTitreEtContenu.
                    AfficherModaleBase(builder, "modaleYeux", ModaleSignesEtSymptomes_titre.Localized, SousTitreEtContenu(ModaleYeux_sousTitre, ModaleYeux_contenu));
                    break;

                case TypeModale.Brulures:
                    AfficherModaleBase(builder, "modaleBrulures", ModaleSignesEtSymptomes_titre.Localized, SousTitreEtContenu(ModaleBrulures_sousTitre, ModaleBrulures_contenu));
                    break;

                case TypeModale.Engelures:
                    AfficherModaleBase(builder, "modaleEngelures", ModaleSignesEtSymptomes_titre.Localized, SousTitreEtContenu(ModaleEngelures_sousTitre, ModaleEngelures_contenu));
                    break;

                case TypeModale.EngeluresHypothermie:
                    AfficherModaleBase(builder, "modaleEngeluresHypothermie", ModaleSignesEtSymptomes_titre.Localized, contenu =>
                    {
                        // Two fragments are nested in one body, giving two h3 sections in a row:
                        // the Engelures pair first, then the Hypotherm pair that the Hypotherm
                        // case also shows on its own.
                        contenu.AddContent(0, SousTitreEtContenu(ModaleEngelures_sousTitre, ModaleEngelures_contenu));
                        contenu.AddContent(1, SousTitreEtContenu(ModaleHypotherm_sousTitre, ModaleHypotherm_contenu));
                    });
                    break;

                case TypeModale.EtatChoc:
                    AfficherModaleBase(builder, "modaleEtatChoc", ModaleSignesEtSymptomes_titre.Localized, SousTitreEtContenu(ModaleEtatChoc_sousTitre, ModaleEtatChoc_contenu));
                    break;

                case TypeModale.ChocSignes:
                    // Reuses the 'modaleEtatChoc' id of the EtatChoc case, with a different
                    // subtitle and body.
                    AfficherModaleBase(builder, "modaleEtatChoc", ModaleSignesEtSymptomes_titre.Localized, SousTitreEtContenu(ModaleChocSignes_sousTitre, ModaleChocSignes_contenu));
                    break;

                case TypeModale.Hemorragie:
                    AfficherModaleBase(builder, "modaleHemorragie", ModaleSignesEtSymptomes_titre.Localized, SousTitreEtContenu(ModaleHemorragie_sousTitre, ModaleHemorragie_contenu));
                    break;

                case TypeModale.TeteColonne:
                    AfficherModaleBase(builder, "modaleTeteColonne", ModaleSignesEtSymptomes_titre.Localized, SousTitreEtContenu(ModaleTeteColonne_sousTitre, ModaleTeteColonne_contenu));
                    break;

                case TypeModale.Extremites:
                    AfficherModaleBase(builder, "modaleExtremites", ModaleSignesEtSymptomes_titre.Localized, SousTitreEtContenu(ModaleExtremites_sousTitre, ModaleExtremites_contenu));
                    break;

                case TypeModale.AltEtatAVC:
                    AfficherModaleBase(builder, "modaleAltEtatAVC", ModaleSignesEtSymptomes_titre.Localized, SousTitreEtContenu(ModaleAltEtatAVC_sousTitre, ModaleAltEtatAVC_contenu));
                    break;

                case TypeModale.Convuls:
                    AfficherModaleBase(builder, "modaleConvuls", ModaleSignesEtSymptomes_titre.Localized, SousTitreEtContenu(ModaleConvuls_sousTitre, ModaleConvuls_contenu));
                    break;

                case TypeModale.DiffResp:
                    AfficherModaleBase(builder, "modaleDiffResp", ModaleSignesEtSymptomes_titre.Localized, SousTitreEtContenu(ModaleDiffResp_sousTitre, ModaleDiffResp_contenu));
                    break;

                case TypeModale.DoulThor:
                    AfficherModaleBase(builder, "modaleDoulThor", ModaleSignesEtSymptomes_titre.Localized, SousTitreEtContenu(ModaleDoulThor_sousTitre, ModaleDoulThor_contenu));
                    break;

                case TypeModale.Hypotherm:
                    AfficherModaleBase(builder, "modaleHypotherm", ModaleSignesEtSymptomes_titre.Localized, SousTitreEtContenu(ModaleHypotherm_sousTitre, ModaleHypotherm_contenu));
                    break;

                case TypeModale.Intox:
                    // Intox skips ModaleBase because its body holds two subtitle sections, and its
                    // header and body carry ids of their own.
                    AfficherModaleIntox(builder);
                    break;

                case TypeModale.ProbComport:
                    AfficherModaleBase(builder, "modaleProbComport", ModaleSignesEtSymptomes_titre.Localized, SousTitreEtContenu(ModaleProbComport_sousTitre, ModaleProbComport_contenu));
                    break;

                case TypeModale.ProbDiabete:
                    AfficherModaleBase(builder, "modaleProbDiabete", ModaleSignesEtSymptomes_titre.Localized, SousTitreEtContenu(ModaleProbDiabete_sousTitre, ModaleProbDiabete_contenu));
                    break;

                case TypeModale.ProbChaleur:
                    AfficherModaleBase(builder, "modaleProbChaleur", ModaleSignesEtSymptomes_titre.Localized, SousTitreEtContenu(ModaleProbChaleur_sousTitre, ModaleProbChaleur_contenu));
                    break;

                case TypeModale.ReactAllerg:
                    AfficherModaleBase(builder, "modaleReactAllerg", ModaleSignesEtSymptomes_titre.Localized, SousTitreEtContenu(ModaleReactAllerg_sousTitre, ModaleReactAllerg_contenu));
                    break;

                case TypeModale.Decontamination:
                    // Decontamination has its own title resource and one block of body text with
                    // no h3 heading.
                    AfficherModaleBase(builder, "modaleDecontamination", ModaleDecontamination_titre.Localized, Contenu(ModaleDecontamination_contenu));
                    break;
            }
        }

        /// <summary>
        /// Sets ModaleBase's parameters by name, so 'Id', 'Titre' and 'ChildContent' must match
        /// ModaleBase's parameter names exactly; a mismatch still compiles and fails only when the
        /// parameters are applied. The sequence numbers are constant literals because Blazor's diff
        /// matches frames by them.
        /// </summary>
        private static void AfficherModaleBase(RenderTreeBuilder builder, string? id, string? titre, RenderFragment contenu)
        {
            builder.OpenComponent<ModaleBase>(0);
            builder.AddComponentParameter(1, "Id", id);
            builder.AddComponentParameter(2, "Titre", titre);
            builder.AddAttribute(3, "ChildContent", contenu);
            builder.CloseComponent();
        }

        /// <summary>
        /// The text is read through Localized when the fragment runs, not when it is created, so it
        /// follows the current culture at render time.
        /// </summary>
        private static RenderFragment Contenu(LocalizedString contenu) => builder =>
        {
            builder.AddContent(0, (MarkupString)contenu.Localized);
        };

        /// <summary>
        /// Writes an h3 holding the subtitle, then the body text as its sibling after the heading,
        /// not inside it. Both are inserted as raw markup.
        /// </summary>
        private static RenderFragment SousTitreEtContenu(LocalizedString sousTitre, LocalizedString contenu) => builder =>
        {
            builder.OpenElement(0, "h3");
            builder.AddContent(1, (MarkupString)sousTitre.Localized);
            builder.CloseElement();
            builder.AddContent(2, (MarkupString)contenu.Localized);
        };

        /// <summary>
        /// Writes the Bootstrap structure directly: div.modal, div.modal-dialog, div.modal-content,
        /// then header, body and footer. aria-labelledby points at the h2 id 'na-modaleIntox', so
        /// these two strings must change together. Sequence numbers run from 0 to 34, each used
        /// once.
        /// </summary>
        private void AfficherModaleIntox(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal");
            builder.AddAttribute(2, "id", "modaleIntox");
            // A tabindex of -1 lets script focus the dialog container without adding it to the tab
            // order.
            builder.AddAttribute(3, "tabindex", "-1");
            builder.AddAttribute(4, "role", "dialog");
            builder.AddAttribute(5, "aria-labelledby", "na-modaleIntox");
            builder.AddAttribute(6, "aria-hidden", "true");

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "modal-dialog modal-dialog-centered");
            builder.AddAttribute(9, "role", "document");

            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "modal-content");

            // En-tête
            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "modal-header bg-success");
            builder.OpenElement(14, "h2");
            builder.AddAttribute(15, "class", "mb-0 text-white app-fs-4");
            builder.AddAttribute(16, "id", "na-modaleIntox");
            // The title is added as a plain string, so unlike the body it is HTML-encoded.
            builder.AddContent(17, ModaleSignesEtSymptomes_titre.Localized);
            builder.CloseElement();
            builder.OpenElement(18, "button");
            builder.AddAttribute(19, "type", "button");
            builder.AddAttribute(20, "class", "btn-close");
            builder.AddAttribute(21, "data-bs-dismiss", "modal");
            // The close icon shows no text, so the resource that labels the footer button also
            // gives it an accessible name.
            builder.AddAttribute(22, "aria-label", accessibilite_fermerModale.Localized);
            builder.CloseElement();
            builder.CloseElement();

            // Corps
            builder.OpenElement(23, "div");
            builder.AddAttribute(24, "class", "modal-body");
            builder.AddAttribute(25, "id", "da-modaleIntox");
            // Each fragment numbers its own frames from 0, so the two sections at 26 and 27 do not
            // clash.
            builder.AddContent(26, SousTitreEtContenu(ModaleIntox_sousTitre, ModaleIntox_contenu));
            builder.AddContent(27, SousTitreEtContenu(ModaleIntox_sousTitre2, ModaleIntox_contenu2));
            builder.CloseElement();

            // Pied
            builder.OpenElement(28, "div");
            builder.AddAttribute(29, "class", "modal-footer justify-content-center");
            builder.OpenElement(30, "button");
            builder.AddAttribute(31, "type", "button");
            builder.AddAttribute(32, "class", "btn btn-success rounded-0");
            builder.AddAttribute(33, "data-bs-dismiss", "modal");
            // Here the same resource is cast to MarkupString, while the aria-label above uses it
            // as plain attribute text.
            builder.AddContent(34, (MarkupString)accessibilite_fermerModale.Localized);
            builder.CloseElement();
            builder.CloseElement();

            // These three calls close modal-content, modal-dialog and the outer modal div, in that
            // order. Every OpenElement needs a matching CloseElement, or the render tree is
            // malformed.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
