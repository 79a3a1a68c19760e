/*
 * Renders one link that opens a modal, chosen by the `Type` parameter. The constructor wraps each
 * resource key in a `LocalizedString` whose lambda reads the injected `_resourceManager` only when
 * its text is requested, not while the constructor runs. `BuildRenderTree` maps `Type` to a label
 * and a modal id and hands them to `AfficherLien`. `AfficherLien` emits a single `NavReponse` in
 * modal mode with those values, the shared `Href` and the common modal-link label. A `Type` value
 * with no matching case renders nothing.
 */
using Microsoft.JSInterop;
using Microsoft.AspNetCore.Components;
using Secourisme.Data;
using Microsoft.Extensions.Localization;
using Secourisme.Resources.Languages;
using Secourisme.Components.Composants.Enums;
using Microsoft.AspNetCore.Components.Rendering;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Composants
{
    /// <summary>
    /// Composant d'affichage des fiches
    /// </summary>
    public class AppSec : ComponentBase
    {
        /// <summary>
        /// Selects which label and modal id the component renders; values outside the switch cases
        /// produce an empty render.
        /// </summary>
        [Parameter]
        public TypeAppSec Type { get; set; }
        /// <summary>
        /// Forwarded unchanged to `NavReponse`, null included; this component never reads or checks
        /// it.
        /// </summary>
        [Parameter]
        public string? Href { get; set; }

        [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] IJSRuntime JSRuntime { get; set; }
        [Inject] DBContext _context { get; set; }
        /// <summary>
        /// Source of every label below; it is only read when a `LocalizedString` lambda runs, so it
        /// must be injected by then.
        /// </summary>
        [Inject] ILocalizationResourceManager _resourceManager { get; set; }
		[Inject] NavigationManager _navigationManager { get; set; }

        /// <summary>
        /// Shared label passed as `LblModale` for every case, unlike the per-case texts that
        /// follow.
        /// </summary>
        private LocalizedString AppSec_lblLienModale { get; }

        /// <summary>
        /// Labels for the plain cases, one per `TypeAppSec` value from `Yeux` to `ReactAllerg`.
        /// </summary>
        private LocalizedString AppSec_Yeux { get; }
        private LocalizedString AppSec_Brulures { get; }
        private LocalizedString AppSec_Engelures { get; }
        private LocalizedString AppSec_EtatChoc { get; }
        private LocalizedString AppSec_Hemorragie { get; }
        private LocalizedString AppSec_TeteColonne { get; }
        private LocalizedString AppSec_Extremites { get; }
        private LocalizedString AppSec_AltEtatAVC { get; }
        private LocalizedString AppSec_Convuls { get; }
        private LocalizedString AppSec_DiffResp { get; }
        private LocalizedString AppSec_DoulThor { get; }
        private LocalizedString AppSec_Hypotherm { get; }
        private LocalizedString AppSec_Intox { get; }
        private LocalizedString AppSec_ProbComport { get; }
        private LocalizedString AppSec_ProbDiabete { get; }
        private LocalizedString AppSec_ProbChaleur { get; }
        private LocalizedString AppSec_ReactAllerg { get; }

        /// <summary>
        /// Labels for the `TrIncResp_` cases; these reuse the modal ids of the plain cases but have
        /// their own resource keys.
        /// </summary>
        private LocalizedString AppSec_TrIncResp_Brulures { get; }
        private LocalizedString AppSec_TrIncResp_Engelures { get; }
        private LocalizedString AppSec_TrIncResp_EtatChoc { get; }
        private LocalizedString AppSec_TrIncResp_Hemorragie { get; }
        private LocalizedString AppSec_TrIncResp_TeteColonne { get; }
        private LocalizedString AppSec_TrIncResp_Extremites { get; }

        /// <summary>
        /// Labels for the `MedIncResp_` cases, which also point at modal ids already used by plain
        /// cases.
        /// </summary>
        private LocalizedString AppSec_MedIncRespConvuls { get; }
        private LocalizedString AppSec_MedIncRespHypotherm { get; }
        private LocalizedString AppSec_MedIncRespIntox { get; }
        private LocalizedString AppSec_MedIncRespProbChaleur { get; }
        private LocalizedString AppSec_MedIncRespReactAllerg { get; }


        /// <summary>
        /// Runs before Blazor sets the `[Inject]` properties, so each field stores a delegate
        /// rather than a resolved string; the delegate captures `this` and looks up
        /// `_resourceManager` later, during rendering.
        /// </summary>
        public AppSec()
        {
            // The `?? ""` means a key the resource manager returns as null shows as empty text
            // instead of passing null into the `Texte` or `LblModale` parameter.
            AppSec_lblLienModale = new LocalizedString(() => _resourceManager["Commun_AppSec-lblLienModale"] ?? "");

            AppSec_Yeux = new LocalizedString(() => _resourceManager["Commun_AppSec-yeux"] ?? "");
            AppSec_Brulures = new LocalizedString(() => _resourceManager["Commun_AppSec-brulures"] ?? "");
            AppSec_Engelures = new LocalizedString(() => _resourceManager["Commun_AppSec-engelures"] ?? "");
            AppSec_EtatChoc = new LocalizedString(() => _resourceManager["Commun_AppSec-etatchoc"] ?? "");
            AppSec_Hemorragie = new LocalizedString(() => _resourceManager["Commun_AppSec-hemorragie"] ?? "");
            AppSec_TeteColonne = new LocalizedString(() => _resourceManager["Commun_AppSec-tetecolonne"] ?? "");
            AppSec_Extremites = new LocalizedString(() => _resourceManager["Commun_AppSec-extremites"] ?? "");
            AppSec_AltEtatAVC = new LocalizedString(() => _resourceManager["Commun_AppSec-altetatavc"] ?? "");
            AppSec_Convuls = new LocalizedString(() => _resourceManager["Commun_AppSec-convuls"] ?? "");
            AppSec_DiffResp = new LocalizedString(() => _resourceManager["Commun_AppSec-diffresp"] ?? "");
            AppSec_DoulThor = new LocalizedString(() => _resourceManager["Commun_AppSec-doulthor"] ?? "");
            AppSec_Hypotherm = new LocalizedString(() => _resourceManager["Commun_AppSec-hypotherm"] ?? "");
            AppSec_Intox = new LocalizedString(() => _resourceManager["Commun_AppSec-intox"] ?? "");
            AppSec_ProbComport = new LocalizedString(() => _resourceManager["Commun_AppSec-probcomport"] ?? "");
            AppSec_ProbDiabete = new LocalizedString(() => _resourceManager["Commun_AppSec-probdiabete"] ?? "");
            AppSec_ProbChaleur = new LocalizedString(() => _resourceManager["Commun_AppSec-probchaleur"] ?? "");
            AppSec_ReactAllerg = new LocalizedString(() => _resourceManager["Commun_AppSec-reactallerg"] ?? "");

            // Keys with the `inc-` segment give these cases wording of their own, even where the
            // modal they open is shared.
            AppSec_TrIncResp_Brulures = new LocalizedString(() => _resourceManager["Commun_AppSec-inc-brulures"] ?? "");
            AppSec_TrIncResp_Engelures = new LocalizedString(() => _resourceManager["Commun_AppSec-inc-engelures"] ?? "");
            AppSec_TrIncResp_EtatChoc = new LocalizedString(() => _resourceManager["Commun_AppSec-inc-etatchoc"] ?? "");
            AppSec_TrIncResp_Hemorragie = new LocalizedString(() => _resourceManager["Commun_AppSec-inc-hemorragie"] ?? "");
            AppSec_TrIncResp_TeteColonne = new LocalizedString(() => _resourceManager["Commun_AppSec-inc-tetecolonne"] ?? "");
            AppSec_TrIncResp_Extremites = new LocalizedString(() => _resourceManager["Commun_AppSec-inc-extremites"] ?? "");

            // Resource key suffixes here are full words (`convulsions`, `hypothermie`), unlike the
            // abbreviated keys above, so the key strings cannot be derived from the field names.
            AppSec_MedIncRespConvuls = new LocalizedString(() => _resourceManager["Commun_AppSec-inc-convulsions"] ?? "");
            AppSec_MedIncRespHypotherm = new LocalizedString(() => _resourceManager["Commun_AppSec-inc-hypothermie"] ?? "");
            AppSec_MedIncRespIntox = new LocalizedString(() => _resourceManager["Commun_AppSec-inc-intoxication"] ?? "");
            AppSec_MedIncRespProbChaleur = new LocalizedString(() => _resourceManager["Commun_AppSec-inc-chaleur"] ?? "");
            AppSec_MedIncRespReactAllerg = new LocalizedString(() => _resourceManager["Commun_AppSec-inc-allergie"] ?? "");
        }

        /// <summary>
        /// Builds the render tree by hand instead of from markup; the whole output is the one
        /// `NavReponse` that `AfficherLien` adds for the current `Type`.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Each case passes a starting sequence six higher than the last, because
            // `AfficherLien` uses `sequence` through `sequence + 5`. For example, `Brulures`
            // starts at 6 and fills 6 to 11, and `Engelures` starts at 12. Adding a case means
            // taking the next free block (168) so the blocks of different branches never overlap.
            switch (Type)
            {
                case TypeAppSec.Yeux:
                    AfficherLien(builder, 0, AppSec_Yeux, "modaleYeux");
                    break;
                case TypeAppSec.Brulures:
                    AfficherLien(builder, 6, AppSec_Brulures, "modaleBrulures");
                    break;
                case TypeAppSec.Engelures:
                    AfficherLien(builder, 12, AppSec_Engelures, "modaleEngelures");
                    break;
                case TypeAppSec.EtatChoc:
                    AfficherLien(builder, 18, AppSec_EtatChoc, "modaleEtatChoc");
                    break;
                case TypeAppSec.Hemorragie:
                    AfficherLien(builder, 24, AppSec_Hemorragie, "modaleHemorragie");
                    break;
                case TypeAppSec.TeteColonne:
                    AfficherLien(builder, 30, AppSec_TeteColonne, "modaleTeteColonne");
                    break;
                case TypeAppSec.Extremites:
                    AfficherLien(builder, 36, AppSec_Extremites, "modaleExtremites");
                    break;
                case TypeAppSec.AltEtatAVC:
                    AfficherLien(builder, 42, AppSec_AltEtatAVC, "modaleAltEtatAVC");
                    break;
                case TypeAppSec.Convuls:
                    AfficherLien(builder, 48, AppSec_Convuls, "modaleConvuls");
                    break;
                case TypeAppSec.DiffResp:
                    AfficherLien(builder, 54, AppSec_DiffResp, "modaleDiffResp");
                    break;
                case TypeAppSec.DoulThor:
                    AfficherLien(builder, 60, AppSec_DoulThor, "modaleDoulThor");
                    break;
                case TypeAppSec.Hypotherm:
                    AfficherLien(builder, 66, AppSec_Hypotherm, "modaleHypotherm");
                    break;
                case TypeAppSec.Intox:
                    AfficherLien(builder, 72, AppSec_Intox, "modaleIntox");
                    break;
                case TypeAppSec.ProbComport:
                    AfficherLien(builder, 78, AppSec_ProbComport, "modaleProbComport");
                    break;
                case TypeAppSec.ProbDiabete:
                    AfficherLien(builder, 84, AppSec_ProbDiabete, "modaleProbDiabete");
                    break;
                case TypeAppSec.ProbChaleur:
                    AfficherLien(builder, 90, AppSec_ProbChaleur, "modaleProbChaleur");
                    break;
                case TypeAppSec.ReactAllerg:
                    AfficherLien(builder, 96, AppSec_ReactAllerg, "modaleReactAllerg");
                    break;
                // Opens the same `modaleBrulures` as the plain `Brulures` case; only the label and
                // the sequence block differ.
                case TypeAppSec.TrIncResp_Brulures:
                    AfficherLien(builder, 102, AppSec_TrIncResp_Brulures, "modaleBrulures");
                    break;
                // The only `TrIncResp_` case whose modal id, `modaleEngeluresHypothermie`, is not
                // shared with a plain case.
                case TypeAppSec.TrIncResp_EngeluresHypo:
                    AfficherLien(builder, 108, AppSec_TrIncResp_Engelures, "modaleEngeluresHypothermie");
                    break;
                case TypeAppSec.TrIncResp_EtatChoc:
                    AfficherLien(builder, 114, AppSec_TrIncResp_EtatChoc, "modaleEtatChoc");
                    break;
                case TypeAppSec.TrIncResp_Hemorragie:
                    AfficherLien(builder, 120, AppSec_TrIncResp_Hemorragie, "modaleHemorragie");
                    break;
                case TypeAppSec.TrIncResp_TeteColonne:
                    AfficherLien(builder, 126, AppSec_TrIncResp_TeteColonne, "modaleTeteColonne");
                    break;
                case TypeAppSec.TrIncResp_Extremites:
                    AfficherLien(builder, 132, AppSec_TrIncResp_Extremites, "modaleExtremites");
                    break;
                // From here on, each case pairs a `MedIncResp_` label with a modal id already used
                // by a plain case, for example `modaleConvuls` for both `Convuls` and
                // `MedIncResp_Convulsions`.
                case TypeAppSec.MedIncResp_Convulsions:
                    AfficherLien(builder, 138, AppSec_MedIncRespConvuls, "modaleConvuls");
                    break;
                case TypeAppSec.MedIncResp_Hypothermie:
                    AfficherLien(builder, 144, AppSec_MedIncRespHypotherm, "modaleHypotherm");
                    break;
                case TypeAppSec.MedIncResp_Intoxication:
                    AfficherLien(builder, 150, AppSec_MedIncRespIntox, "modaleIntox");
                    break;
                case TypeAppSec.MedIncResp_ProbChaleur:
                    AfficherLien(builder, 156, AppSec_MedIncRespProbChaleur, "modaleProbChaleur");
                    break;
                case TypeAppSec.MedIncResp_ReactionAllergique:
                    AfficherLien(builder, 162, AppSec_MedIncRespReactAllerg, "modaleReactAllerg");
                    break;
            }
        }

        /// <summary>
        /// Writes one `NavReponse` component frame followed by its five parameters at consecutive
        /// sequence numbers. Callers must therefore space their `sequence` arguments at least six
        /// apart. `texte` is resolved here, at render time, which is when the injected resource
        /// manager is available.
        /// </summary>
        private void AfficherLien(RenderTreeBuilder builder, int sequence, LocalizedString texte, string idModale)
        {
            builder.OpenComponent<NavReponse>(sequence);
            // Fixed to modal mode for every case; no branch renders `NavReponse` in another mode.
            builder.AddComponentParameter(sequence + 1, "Type", NavReponse.TypeNavReponse.Modale);
            // Reading `Localized` invokes the stored lambda, so the text reflects the resource
            // manager's lookup at the moment of this render.
            builder.AddComponentParameter(sequence + 2, "Texte", texte.Localized);
            builder.AddComponentParameter(sequence + 3, "Href", Href);
            // Identifies which modal the link opens. Several `Type` values share an id, so
            // different labels can open the same modal.
            builder.AddComponentParameter(sequence + 4, "IdModale", idModale);
            // Same label for every case, resolved on each render the same way as `texte`.
            builder.AddComponentParameter(sequence + 5, "LblModale", AppSec_lblLienModale.Localized);
            builder.CloseComponent();
        }
    }
}
