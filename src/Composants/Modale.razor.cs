/*
 * Supplies the Modale component's injected services, its parameters, its localized strings and the
 * TypeModale enum that picks which dialog the render code builds. The constructor binds each
 * LocalizedString to a lambda that looks up a resource key through the injected
 * ILocalizationResourceManager. That lambda runs only when Localized is read, so the lookup
 * happens during rendering, after the framework has filled the [Inject] properties. Two handlers
 * act on the dialog: one navigates to a fixed page, and the other passes ids to a JavaScript
 * function to hide it.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Data;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Composants
{
    public partial class Modale
    {
        /// <summary>
        /// Passes Id and IdFocus to a JavaScript function named HideModal. InvokeVoidAsync resolves
        /// that name from window, and if the function is missing the awaited call throws a
        /// JSException.
        /// </summary>
        private async Task FermerModale()
        {
            await JSRuntime.InvokeVoidAsync("HideModal", Id, IdFocus);
        }

        /// <summary>
        /// Bound to the link in the SAMPLE dialog. NavigationManager resolves the relative path
        /// 'H003_Sample' against the app's base URI.
        /// </summary>
        private void CloseModalAndNavigate()
        {
            Navigation.NavigateTo("H003_Sample");
        }

        /// <summary>
        /// Injected properties are set after the constructor runs, so only code that runs later may
        /// use them, such as the localization lambdas and the handlers.
        /// </summary>
        [Inject]
        private NavigationManager Navigation { get; set; }

        [Inject]
        private IStringLocalizer<Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
        [Inject]
        private IJSRuntime JSRuntime { get; set; }
        [Inject]
        private DBContext _context { get; set; }
        /// <summary>
        /// Every LocalizedString in this class reads its text through this manager.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }

        #region variables Language
        // Accessibilité
        public LocalizedString accessibilite_fermerModale { get; }
        
        // ABC
        public LocalizedString ModaleABC_titre { get; }
        public LocalizedString ModaleABC_contenu { get; }

        // SAMPLE
        public LocalizedString ModaleSAMPLE_titre { get; }
        public LocalizedString ModaleSAMPLE_contenu { get; }
        public LocalizedString ModaleSAMPLE_lien { get; }

        // Signes et symptomes
        public LocalizedString ModaleSignesEtSymptomes_titre { get; }
        /// <summary>
        /// Each signs-and-symptoms dialog pairs a _sousTitre property with a _contenu property. The
        /// render code passes both to SousTitreEtContenu under the shared
        /// ModaleSignesEtSymptomes_titre heading.
        /// </summary>
        public LocalizedString ModaleYeux_sousTitre { get; }
        public LocalizedString ModaleYeux_contenu { get; }
        public LocalizedString ModaleBrulures_sousTitre { get; }
        public LocalizedString ModaleBrulures_contenu { get; }
        public LocalizedString ModaleEngelures_sousTitre { get; }
        public LocalizedString ModaleEngelures_contenu { get; }
        public LocalizedString ModaleEtatChoc_sousTitre { get; }
        public LocalizedString ModaleEtatChoc_contenu { get; }
        public LocalizedString ModaleChocSignes_sousTitre { get; }
        public LocalizedString ModaleChocSignes_contenu { get; }
        public LocalizedString ModaleHemorragie_sousTitre { get; }
        public LocalizedString ModaleHemorragie_contenu { get; }
        public LocalizedString ModaleTeteColonne_sousTitre { get; }
        public LocalizedString ModaleTeteColonne_contenu { get; }
        public LocalizedString ModaleExtremites_sousTitre { get; }
        public LocalizedString ModaleExtremites_contenu { get; }
        public LocalizedString ModaleAltEtatAVC_sousTitre { get; }
        public LocalizedString ModaleAltEtatAVC_contenu { get; }
        public LocalizedString ModaleConvuls_sousTitre { get; }
        public LocalizedString ModaleConvuls_contenu { get; }
        public LocalizedString ModaleDiffResp_sousTitre { get; }
        public LocalizedString ModaleDiffResp_contenu { get; }
        public LocalizedString ModaleDoulThor_sousTitre { get; }
        public LocalizedString ModaleDoulThor_contenu { get; }
        public LocalizedString ModaleHypotherm_sousTitre { get; }
        public LocalizedString ModaleHypotherm_contenu { get; }
        /// <summary>
        /// Unlike their neighbours, these two read the shared keys 'Commun-note' and
        /// 'Commun_ConASEngelur-precision2-texte' instead of Modale-specific keys.
        /// </summary>
        public LocalizedString ModaleHypotherm_precisionMot { get; }
        public LocalizedString ModaleHypotherm_precision { get; }
        public LocalizedString ModaleIntox_sousTitre { get; }
        public LocalizedString ModaleIntox_contenu { get; }
        /// <summary>
        /// Intox is the only dialog with a second subtitle/content pair, and its body shows both
        /// pairs.
        /// </summary>
        public LocalizedString ModaleIntox_sousTitre2 { get; }
        public LocalizedString ModaleIntox_contenu2 { get; }
        public LocalizedString ModaleProbComport_sousTitre { get; }
        public LocalizedString ModaleProbComport_contenu { get; }
        public LocalizedString ModaleProbDiabete_sousTitre { get; }
        public LocalizedString ModaleProbDiabete_contenu { get; }
        public LocalizedString ModaleProbChaleur_sousTitre { get; }
        public LocalizedString ModaleProbChaleur_contenu { get; }
        public LocalizedString ModaleReactAllerg_sousTitre { get; }
        public LocalizedString ModaleReactAllerg_contenu { get; }

        // Décontamination
        public LocalizedString ModaleDecontamination_titre { get; }
        public LocalizedString ModaleDecontamination_contenu { get; }

        #endregion

        #region variables
        /// <summary>
        /// Selects which dialog is rendered. If unset it is Base, the enum's first member.
        /// </summary>
        [Parameter]
        public TypeModale Type { get; set; }

        /// <summary>
        /// Used as the dialog id only when Type is Base, where the other types use hard-coded ids.
        /// FermerModale also passes it to HideModal.
        /// </summary>
        [Parameter]
        public string? Id { get; set; }

        /// <summary>
        /// Read only when Type is Base.
        /// </summary>
        [Parameter]
        public string? Titre { get; set; }

        /// <summary>
        /// Body content for the Base type; every other type ignores it.
        /// </summary>
        [Parameter]
        public RenderFragment? ChildContent { get; set; }

        /// <summary>
        /// Only forwarded to HideModal by FermerModale; the render code never reads it.
        /// </summary>
        [Parameter]
        public string? IdFocus { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Each lambda captures this, so _resourceManager is read only when Localized is evaluated.
        /// Reading Localized inside the constructor would find the injected manager still null. If
        /// the manager's indexer returns null, the text falls back to an empty string.
        /// </summary>
        public Modale()
        {
            #region Variable languages
            // Accessibilité
            accessibilite_fermerModale = new LocalizedString(() => _resourceManager["accessibilite-fermerModale"] ?? "");

            // ABC
            ModaleABC_titre = new LocalizedString(() => _resourceManager["ModaleABC-titre"] ?? "");
            ModaleABC_contenu = new LocalizedString(() => _resourceManager["ModaleABC-contenu"] ?? "");

            // SAMPLE
            ModaleSAMPLE_titre = new LocalizedString(() => _resourceManager["ModaleSAMPLE-titre"] ?? "");
            ModaleSAMPLE_contenu = new LocalizedString(() => _resourceManager["ModaleSAMPLE-contenu"] ?? "");
            ModaleSAMPLE_lien = new LocalizedString(() => _resourceManager["ModaleSAMPLE-lien"] ?? "");

            // Signes et symptomes
            ModaleSignesEtSymptomes_titre = new LocalizedString(() => _resourceManager["Modale-signes-et-symptomes-titre"] ?? "");
            ModaleYeux_sousTitre = new LocalizedString(() => _resourceManager["Modale-yeux-ss-soustitre"] ?? "");
            ModaleYeux_contenu = new LocalizedString(() => _resourceManager["Modale-yeux-ss-contenu"] ?? "");
            ModaleBrulures_sousTitre = new LocalizedString(() => _resourceManager["Modale-brulures-ss-soustitre"] ?? "");
            ModaleBrulures_contenu = new LocalizedString(() => _resourceManager["Modale-brulures-ss-contenu"] ?? "");
            ModaleEngelures_sousTitre = new LocalizedString(() => _resourceManager["Modale-engelures-ss-soustitre"] ?? "");
            ModaleEngelures_contenu = new LocalizedString(() => _resourceManager["Modale-engelures-ss-contenu"] ?? "");
            ModaleEtatChoc_sousTitre = new LocalizedString(() => _resourceManager["Modale-etat-choc-ss-soustitre"] ?? "");
            ModaleEtatChoc_contenu = new LocalizedString(() => _resourceManager["Modale-etat-choc-ss-contenu"] ?? "");
            // The ChocSignes keys lack the '-ss-' segment that the other signs-and-symptoms keys
            // carry.
            ModaleChocSignes_sousTitre = new LocalizedString(() => _resourceManager["Modale-choc-signes-soustitre"] ?? "");
            ModaleChocSignes_contenu = new LocalizedString(() => _resourceManager["Modale-choc-signes-contenu"] ?? "");
            ModaleHemorragie_sousTitre = new LocalizedString(() => _resourceManager["Modale-hemorragie-ss-soustitre"] ?? "");
            ModaleHemorragie_contenu = new LocalizedString(() => _resourceManager["Modale-hemorragie-ss-contenu"] ?? "");
            ModaleTeteColonne_sousTitre = new LocalizedString(() => _resourceManager["Modale-tete-colonne-ss-soustitre"] ?? "");
            ModaleTeteColonne_contenu = new LocalizedString(() => _resourceManager["Modale-tete-colonne-ss-contenu"] ?? "");
            ModaleExtremites_sousTitre = new LocalizedString(() => _resourceManager["Modale-extremites-ss-soustitre"] ?? "");
            ModaleExtremites_contenu = new LocalizedString(() => _resourceManager["Modale-extremites-ss-contenu"] ?? "");
            ModaleAltEtatAVC_sousTitre = new LocalizedString(() => _resourceManager["Modale-alt-etat-avc-ss-soustitre"] ?? "");
            ModaleAltEtatAVC_contenu = new LocalizedString(() => _resourceManager["Modale-alt-etat-avc-ss-contenu"] ?? "");
            ModaleConvuls_sousTitre = new LocalizedString(() => _resourceManager["Modale-convuls-ss-soustitre"] ?? "");
            ModaleConvuls_contenu = new LocalizedString(() => _resourceManager["Modale-convuls-ss-contenu"] ?? "");
            ModaleDiffResp_sousTitre = new LocalizedString(() => _resourceManager["Modale-diff-resp-ss-soustitre"] ?? "");
            ModaleDiffResp_contenu = new LocalizedString(() => _resourceManager["Modale-diff-resp-ss-contenu"] ?? "");
            ModaleDoulThor_sousTitre = new LocalizedString(() => _resourceManager["Modale-doul-thor-ss-soustitre"] ?? "");
            ModaleDoulThor_contenu = new LocalizedString(() => _resourceManager["Modale-doul-thor-ss-contenu"] ?? "");
            ModaleHypotherm_sousTitre = new LocalizedString(() => _resourceManager["Modale-hypotherm-ss-soustitre"] ?? "");
            ModaleHypotherm_contenu = new LocalizedString(() => _resourceManager["Modale-hypotherm-ss-contenu"] ?? "");
            ModaleHypotherm_precisionMot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            ModaleHypotherm_precision = new LocalizedString(() => _resourceManager["Commun_ConASEngelur-precision2-texte"] ?? "");
            ModaleIntox_sousTitre = new LocalizedString(() => _resourceManager["Modale-intox-ss-soustitre"] ?? "");
            ModaleIntox_contenu = new LocalizedString(() => _resourceManager["Modale-intox-ss-contenu"] ?? "");
            ModaleIntox_sousTitre2 = new LocalizedString(() => _resourceManager["Modale-intox-ss-soustitre2"] ?? "");
            ModaleIntox_contenu2 = new LocalizedString(() => _resourceManager["Modale-intox-ss-contenu2"] ?? "");
            ModaleProbComport_sousTitre = new LocalizedString(() => _resourceManager["Modale-prob-comport-ss-soustitre"] ?? "");
            ModaleProbComport_contenu = new LocalizedString(() => _resourceManager["Modale-prob-comport-ss-contenu"] ?? "");
            ModaleProbDiabete_sousTitre = new LocalizedString(() => _resourceManager["Modale-prob-diabete-ss-soustitre"] ?? "");
            ModaleProbDiabete_contenu = new LocalizedString(() => _resourceManager["Modale-prob-diabete-ss-contenu"] ?? "");
            ModaleProbChaleur_sousTitre = new LocalizedString(() => _resourceManager["Modale-prob-chaleur-ss-soustitre"] ?? "");
            ModaleProbChaleur_contenu = new LocalizedString(() => _resourceManager["Modale-prob-chaleur-ss-contenu"] ?? "");
            ModaleReactAllerg_sousTitre = new LocalizedString(() => _resourceManager["Modale-react-allerg-ss-soustitre"] ?? "");
            ModaleReactAllerg_contenu = new LocalizedString(() => _resourceManager["Modale-react-allerg-ss-contenu"] ?? "");

            // Décontamination
            ModaleDecontamination_titre = new LocalizedString(() => _resourceManager["Modale-decontamination-titre"] ?? "");
            ModaleDecontamination_contenu = new LocalizedString(() => _resourceManager["Modale-decontamination-contenu"] ?? "");
            #endregion
        }
        #endregion

        /// <summary>
        /// Each member maps to one case in BuildRenderTree. The switch has no default, so a new
        /// member added without a case renders nothing.
        /// </summary>
        public enum TypeModale
        {
            /// <summary>
            /// Generic dialog built from the Id, Titre and ChildContent parameters.
            /// </summary>
            Base,
            ABC,
            SAMPLE,
            Yeux,
            Brulures,
            Engelures,
            /// <summary>
            /// Shows the Engelures and Hypotherm sections together in one dialog.
            /// </summary>
            EngeluresHypothermie,
            EtatChoc,
            /// <summary>
            /// Renders under the same element id as EtatChoc.
            /// </summary>
            ChocSignes,
            Hemorragie,
            TeteColonne,
            Extremites,
            AltEtatAVC,
            Convuls,
            DiffResp,
            DoulThor,
            Hypotherm,
            /// <summary>
            /// Rendered by AfficherModaleIntox instead of through ModaleBase.
            /// </summary>
            Intox,
            ProbComport,
            ProbDiabete,
            ProbChaleur,
            ReactAllerg,
            /// <summary>
            /// Uses its own title resource instead of the shared signs-and-symptoms title.
            /// </summary>
            Decontamination
        }
    }
}
