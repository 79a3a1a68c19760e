/*
 * Builds a localized index page at /H001_Protocoles that shows a page title, a subtitle and a
 * vertical list of navigation buttons, one per first-aid protocol. The constructor wraps each
 * resource key in a LocalizedString whose lambda reads the injected resource manager only when
 * Localized is read. OnInitializedAsync then reads those wrappers once, prefixes protocol numbers
 * with the localized medical or trauma label, packs title, keyword, number and target route into
 * Protoc items, and sorts them. BuildRenderTree emits two fixed appraisal buttons followed by one
 * button per sorted item, so it depends on protocoles being filled during initialization.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using LocalizationResourceManager.Maui;
using Secourisme.Data;
using Secourisme.Components.Composants;
using Secourisme.Components.Composants.Entites;
using Secourisme.Components.Layout;
using Secourisme.Resources.Languages;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq.Expressions;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Hamburger
{
    [Route("/H001_Protocoles")]
    public class H001_Protocoles : ComponentBase
    {
        [Inject]
        private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private DBContext _context { get; set; }

        /// <summary>
        /// Backing source for every LocalizedString built in the constructor; each lambda indexes
        /// it by key at read time, so it must be injected before any Localized value is read.
        /// </summary>
        [Inject]
        private ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }

        /// <summary>
        /// Title and subtitle text; the title is rendered as raw markup, while the subtitle is
        /// rendered as escaped text.
        /// </summary>
        public LocalizedString H001_titre { get; }
        public LocalizedString H001_soustitre { get; }


        /// <summary>
        /// Localized prefixes for protocol numbers; OnInitializedAsync appends a number to the
        /// medical or trauma prefix to build each NumProtoc string.
        /// </summary>
        public LocalizedString H001_protocoleMedical { get; }
        public LocalizedString H001_protocoleTrauma { get; }


        /// <summary>
        /// Titles for the two appraisal protocols, which are rendered as fixed buttons ahead of the
        /// list instead of being Protoc items.
        /// </summary>
        public LocalizedString H001_ApprecMedicaleTitre { get; }
        public LocalizedString H001_ApprecTraumaTitre { get; }

        /// <summary>
        /// Each protocol has a Titre/MotCle pair of lazily localized strings plus a NumProtoc
        /// string. NumProtoc has a setter because it is assembled in OnInitializedAsync, after
        /// injection, rather than in the constructor.
        /// </summary>
        public LocalizedString H001_AlterationTitre { get; }
        public LocalizedString H001_AlterationMotCle { get; }
        public string H001_AlterationNumProtoc { get; set; }

        public LocalizedString H001_ArretCardioTitre { get; }
        public LocalizedString H001_ArretCardioMotCle { get; }
        public string H001_ArretCardioNumProtoc { get; set; }

        public LocalizedString H001_YeuxTitre { get; }
        public LocalizedString H001_YeuxMotCle { get; }
        public string H001_YeuxNumProtoc { get; set; }

        public LocalizedString H001_BruluresTitre { get; }
        public LocalizedString H001_BruluresMotCle { get; }
        public string H001_BruluresNumProtoc { get; set; }

        public LocalizedString H001_ConvulsionsTitre { get; }
        public LocalizedString H001_ConvulsionsMotCle { get; }
        public string H001_ConvulsionsNumProtoc { get; set; }

        public LocalizedString H001_DiffRespTitre { get; }
        public LocalizedString H001_DiffRespMotCle { get; }
        public string H001_DiffRespNumProtoc { get; set; }

        public LocalizedString H001_DoulThorTitre { get; }
        public LocalizedString H001_DoulThorMotCle { get; }
        public string H001_DoulThorNumProtoc { get; set; }

        public LocalizedString H001_EngeluresTitre { get; }
        public LocalizedString H001_EngeluresMotCle { get; }
        public string H001_EngeluresNumProtoc { get; set; }

        public LocalizedString H001_EtatChocTitre { get; }
        public LocalizedString H001_EtatChocMotCle { get; }
        public string H001_EtatChocNumProtoc { get; set; }

        public LocalizedString H001_HemorragieTitre { get; }
        public LocalizedString H001_HemorragieMotCle { get; }
        public string H001_HemorragieNumProtoc { get; set; }

        public LocalizedString H001_HypothermieTitre { get; }
        public LocalizedString H001_HypothermieMotCle { get; }
        public string H001_HypothermieNumProtoc { get; set; }

        public LocalizedString H001_IntoxMilTravTitre { get; }
        public LocalizedString H001_IntoxMilTravMotCle { get; }
        public string H001_IntoxMilTravNumProtoc { get; set; }

        public LocalizedString H001_IntoxOpioTitre { get; }
        public LocalizedString H001_IntoxOpioMotCle { get; }
        public string H001_IntoxOpioNumProtoc { get; set; }

        public LocalizedString H001_ObstAduConscTitre { get; }
        public LocalizedString H001_ObstAduConscMotCle { get; }
        public string H001_ObstAduConscNumProtoc { get; set; }

        public LocalizedString H001_ObstAduInconscTitre { get; }
        public LocalizedString H001_ObstAduInconscMotCle { get; }
        public string H001_ObstAduInconscNumProtoc { get; set; }

        public LocalizedString H001_ComportementTitre { get; }
        public LocalizedString H001_ComportementMotCle { get; }
        public string H001_ComportementNumProtoc { get; set; }

        public LocalizedString H001_DiabeteTitre { get; }
        public LocalizedString H001_DiabeteMotCle { get; }
        public string H001_DiabeteNumProtoc { get; set; }

        public LocalizedString H001_ChaleurTitre { get; }
        public LocalizedString H001_ChaleurMotCle { get; }
        public string H001_ChaleurNumProtoc { get; set; }

        public LocalizedString H001_AllergieTitre { get; }
        public LocalizedString H001_AllergieMotCle { get; }
        public string H001_AllergieNumProtoc { get; set; }

        public LocalizedString H001_TeteColonneTitre { get; }
        public LocalizedString H001_TeteColonneMotCle { get; }
        public string H001_TeteColonneNumProtoc { get; set; }

        public LocalizedString H001_ExtremitesTitre { get; }
        public LocalizedString H001_ExtremitesMotCle { get; }
        public string H001_ExtremitesNumProtoc { get; set; }




        /// <summary>
        /// Starts empty, so a render before OnInitializedAsync runs would show only the two fixed
        /// buttons; initialization assigns a new list rather than adding to this one.
        /// </summary>
        public List<Protoc> protocoles { get; set; } = new List<Protoc>();

        /// <summary>
        /// Only registers lambdas; none is invoked here. Blazor injects properties after
        /// construction, so _resourceManager is still unset at this point, and reading any
        /// Localized value inside the constructor would fail. Each lambda captures this and looks
        /// the key up at call time, falling back to an empty string when the indexer returns null.
        /// </summary>
        public H001_Protocoles()
        {
            H001_titre = new LocalizedString(() => _resourceManager["H001_Protocoles-titre"] ?? "");
            H001_soustitre = new LocalizedString(() => _resourceManager["H001_Protocoles-soustitre"] ?? "");

            H001_protocoleMedical = new LocalizedString(() => _resourceManager["Commun-protoc-medic"] ?? "");
            H001_protocoleTrauma = new LocalizedString(() => _resourceManager["Commun-protoc-trau"] ?? "");

            H001_ApprecMedicaleTitre = new LocalizedString(() => _resourceManager["P011_ApprProbMed-titre"] ?? "");

            H001_ApprecTraumaTitre = new LocalizedString(() => _resourceManager["P012_ApprProbTrau-titre"] ?? "");

            H001_AlterationTitre = new LocalizedString(() => _resourceManager["P020_AltEtaConsc-titre"] ?? "");
            H001_AlterationMotCle = new LocalizedString(() => _resourceManager["H001-alteration-motcle"] ?? "");


            H001_ArretCardioTitre = new LocalizedString(() => _resourceManager["P030_ArrCardAdu-titre"] ?? "");
            H001_ArretCardioMotCle = new LocalizedString(() => _resourceManager["H001-arret-cardio-motcle"] ?? "");

            H001_YeuxTitre = new LocalizedString(() => _resourceManager["P140_BlessYeux-titre"] ?? "");
            H001_YeuxMotCle = new LocalizedString(() => _resourceManager["H001-yeux-motcle"] ?? "");

            H001_BruluresTitre = new LocalizedString(() => _resourceManager["P150_Brul-titre"] ?? "");
            H001_BruluresMotCle = new LocalizedString(() => _resourceManager["H001-brulures-motcle"]  ?? "");

            H001_ConvulsionsTitre = new LocalizedString(() => _resourceManager["P040_Conv-titre"] ?? "");
            H001_ConvulsionsMotCle = new LocalizedString(() => _resourceManager["H001-convulsions-motcle"] ?? "");

            H001_DiffRespTitre = new LocalizedString(() => _resourceManager["P050_DiffResp-titre"] ?? "");
            H001_DiffRespMotCle = new LocalizedString(() => _resourceManager["H001-diff-resp-motcle"] ?? "");

            H001_DoulThorTitre = new LocalizedString(() => _resourceManager["P060_DoulThor-titre"] ?? "");
            H001_DoulThorMotCle = new LocalizedString(() => _resourceManager["H001-doul-thor-motcle"] ?? "");

            H001_EngeluresTitre = new LocalizedString(() => _resourceManager["P160_Engel-titre"] ?? "");
            H001_EngeluresMotCle = new LocalizedString(() => _resourceManager["H001-engelures-motcle"] ?? "");

            H001_EtatChocTitre = new LocalizedString(() => _resourceManager["P170_EtatChoc-titre"] ?? "");
            H001_EtatChocMotCle = new LocalizedString(() => _resourceManager["H001-etat-choc-motcle"] ?? "");

            H001_HemorragieTitre = new LocalizedString(() => _resourceManager["P180_Hemorr-titre"] ?? "");
            H001_HemorragieMotCle = new LocalizedString(() => _resourceManager["H001-hemorr-motcle"] ?? "");

            H001_HypothermieTitre = new LocalizedString(() => _resourceManager["P070_Hypoth-titre"] ?? "");
            H001_HypothermieMotCle = new LocalizedString(() => _resourceManager["H001-hypothermie-motcle"] ?? "");

            H001_IntoxMilTravTitre = new LocalizedString(() => _resourceManager["P081_IntoxMilTrav-titre"] ?? "");
            H001_IntoxMilTravMotCle = new LocalizedString(() => _resourceManager["H001-intox-mil-trav-motcle"] ?? "");

            H001_IntoxOpioTitre = new LocalizedString(() => _resourceManager["P082_IntoxOpio-titre"] ?? "");
            H001_IntoxOpioMotCle = new LocalizedString(() => _resourceManager["H001-intox-opio-motcle"] ?? "");

            H001_ObstAduConscTitre = new LocalizedString(() => _resourceManager["P091_ObstAduConsc-titre"] ?? "");
            H001_ObstAduConscMotCle = new LocalizedString(() => _resourceManager["H001-obst-adu-consc-motcle"] ?? "");

            H001_ObstAduInconscTitre = new LocalizedString(() => _resourceManager["P092_ObstAduInconsc-titre"] ?? "");
            H001_ObstAduInconscMotCle = new LocalizedString(() => _resourceManager["H001-obst-adu-inconsc-motcle"] ?? "");

            H001_ComportementTitre = new LocalizedString(() => _resourceManager["P100_ProbComp-titre"] ?? "");
            H001_ComportementMotCle = new LocalizedString(() => _resourceManager["H001-comportement-motcle"] ?? "");

            H001_DiabeteTitre = new LocalizedString(() => _resourceManager["P110_ProbDiab-titre"] ?? "");
            H001_DiabeteMotCle = new LocalizedString(() => _resourceManager["H001-diabete-motcle"] ?? "");

            H001_ChaleurTitre = new LocalizedString(() => _resourceManager["P120_ProbChal-titre"] ?? "");
            H001_ChaleurMotCle = new LocalizedString(() => _resourceManager["H001-chaleur-motcle"] ?? "");

            H001_AllergieTitre = new LocalizedString(() => _resourceManager["P130_Allerg-titre"] ?? "");
            H001_AllergieMotCle = new LocalizedString(() => _resourceManager["H001-allergie-motcle"] ?? "");

            H001_TeteColonneTitre = new LocalizedString(() => _resourceManager["P190_TrauTeteCol-titre"] ?? "");
            H001_TeteColonneMotCle = new LocalizedString(() => _resourceManager["H001-tete-colonne-motcle"] ?? "");

            H001_ExtremitesTitre = new LocalizedString(() => _resourceManager["P200_TrauExtr-titre"] ?? "");
            H001_ExtremitesMotCle = new LocalizedString(() => _resourceManager["H001-extremites-motcle"]  ?? "");
        }

        /// <summary>
        /// Hand-written render tree. Sequence numbers are fixed per source position, and the loop
        /// reuses 32 to 39 on every pass, which lets the diff match repeated items by position.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // TitrePage receives the page name as a parameter and the localized title as child
            // content; the MarkupString cast means markup in the resource is rendered as HTML, not
            // shown as text.
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "H001_Protocoles");
            builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
            {
                titre.AddContent(3, (MarkupString)H001_titre.Localized);
            }));
            builder.CloseComponent();
            // Whitespace-only markup between the title block and the content zone.
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", new RenderFragment(contenu =>
            {
                // The subtitle is added as plain content without a MarkupString cast, so any tags
                // in the resource would be escaped.
                contenu.OpenElement(7, "h2");
                contenu.AddAttribute(8, "class", "app-fs-4");
                contenu.AddContent(9, H001_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(10, "\r\n\r\n        ");

                // A div wraps a ul; both stay open through the loop and are closed together at the
                // end of the fragment.
                contenu.OpenElement(11, "div");
                contenu.AddAttribute(12, "class", "app-question-reponses-liens mb-3");
                contenu.OpenElement(13, "ul");
                contenu.AddAttribute(14, "class", "nav flex-column row-gap-3");

                // First fixed entry: Titre2 here is a literal label, unlike the list items, whose
                // numbers are built from the localized prefixes.
                contenu.OpenElement(15, "li");
                contenu.AddAttribute(16, "class", "nav-item");
                contenu.OpenComponent<NavBouton>(17);
                contenu.AddComponentParameter(18, "Type", NavBouton.TypeNavBouton.Gris2Lignes);
                contenu.AddComponentParameter(19, "Href", "P011_ApprProbMed");
                contenu.AddComponentParameter(20, "Titre2", "Protocole 1.1");
                contenu.AddAttribute(21, "ChildContent", new RenderFragment(lien =>
                {
                    lien.AddContent(22, (MarkupString)H001_ApprecMedicaleTitre.Localized);
                }));
                contenu.CloseComponent();
                contenu.CloseElement();
                contenu.AddMarkupContent(23, "\r\n\r\n                ");

                // Second fixed entry, with its own Type value. All looped items below share
                // Blanc2Lignes.
                contenu.OpenElement(24, "li");
                contenu.AddAttribute(25, "class", "nav-item");
                contenu.OpenComponent<NavBouton>(26);
                contenu.AddComponentParameter(27, "Type", NavBouton.TypeNavBouton.GrisPale2Lignes);
                contenu.AddComponentParameter(28, "Href", "P012_ApprProbTrau");
                contenu.AddComponentParameter(29, "Titre2", "Protocole 1.2");
                contenu.AddAttribute(30, "ChildContent", new RenderFragment(lien =>
                {
                    lien.AddContent(31, (MarkupString)H001_ApprecTraumaTitre.Localized);
                }));
                contenu.CloseComponent();
                contenu.CloseElement();

                // One li with a NavBouton per sorted Protoc. Href and NumProtoc go in as
                // parameters, and Titre is cast to MarkupString, so it renders as HTML.
                foreach (Protoc prot in protocoles)
                {
                    contenu.OpenElement(32, "li");
                    contenu.AddAttribute(33, "class", "nav-item");
                    contenu.OpenComponent<NavBouton>(34);
                    contenu.AddComponentParameter(35, "Type", NavBouton.TypeNavBouton.Blanc2Lignes);
                    contenu.AddComponentParameter(36, "Href", prot.Href);
                    contenu.AddComponentParameter(37, "Titre2", prot.NumProtoc);
                    contenu.AddAttribute(38, "ChildContent", new RenderFragment(lien =>
                    {
                        lien.AddContent(39, (MarkupString)prot.Titre);
                    }));
                    contenu.CloseComponent();
                    contenu.CloseElement();
                }

                // Closes the ul, then the div opened before the two fixed entries.
                contenu.CloseElement();
                contenu.CloseElement();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Has no await, so the returned task completes synchronously and the first render after
        /// initialization already sees the full list. Each Localized value is read once here in the
        /// current culture; the resulting strings are stored in the Protoc items and won't change
        /// on a later culture switch unless this method runs again.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            // Number labels take the localized prefix, a space and the protocol number. For
            // example, if the medical prefix resolves to "Protocole", the cardiac entry becomes
            // "Protocole 3" and the occupational intoxication entry becomes "Protocole 8.1". An
            // empty resource yields " 3".
            H001_AlterationNumProtoc = H001_protocoleMedical.Localized + " 2";
            H001_ArretCardioNumProtoc = H001_protocoleMedical.Localized + " 3";

            // Trauma entries use the trauma prefix with numbers 14 to 20; the medical entries use
            // 2 to 13, including the sub-numbers 8.1, 8.2, 9.1 and 9.2.
            H001_YeuxNumProtoc = H001_protocoleTrauma.Localized + " 14";
            H001_BruluresNumProtoc = H001_protocoleTrauma.Localized + " 15";

            H001_ConvulsionsNumProtoc = H001_protocoleMedical.Localized + " 4";
            H001_DiffRespNumProtoc = H001_protocoleMedical.Localized + " 5";
            H001_DoulThorNumProtoc = H001_protocoleMedical.Localized + " 6";

            H001_EngeluresNumProtoc = H001_protocoleTrauma.Localized + " 16";
            H001_EtatChocNumProtoc = H001_protocoleTrauma.Localized + " 17";
            H001_HemorragieNumProtoc = H001_protocoleTrauma.Localized + " 18";

            H001_HypothermieNumProtoc = H001_protocoleMedical.Localized + " 7";
            H001_IntoxMilTravNumProtoc = H001_protocoleMedical.Localized + " 8.1";
            H001_IntoxOpioNumProtoc = H001_protocoleMedical.Localized + " 8.2";

            H001_ObstAduConscNumProtoc = H001_protocoleMedical.Localized + " 9.1";
            H001_ObstAduInconscNumProtoc = H001_protocoleMedical.Localized + " 9.2";
            H001_ComportementNumProtoc = H001_protocoleMedical.Localized + " 10";
            H001_DiabeteNumProtoc = H001_protocoleMedical.Localized + " 11";
            H001_ChaleurNumProtoc = H001_protocoleMedical.Localized + " 12";
            H001_AllergieNumProtoc = H001_protocoleMedical.Localized + " 13";

            H001_TeteColonneNumProtoc = H001_protocoleTrauma.Localized + " 19";
            H001_ExtremitesNumProtoc = H001_protocoleTrauma.Localized + " 20";

            // Each item pairs a snapshot of its localized title and keyword with its number label
            // and the route name passed to NavBouton as Href. The order written here is not the
            // display order, because the list is sorted next.
            protocoles = new List<Protoc>
            {
                new Protoc { Titre = H001_AlterationTitre.Localized, MotCle = H001_AlterationMotCle.Localized, NumProtoc = H001_AlterationNumProtoc, Href = "P020_AltEtaConsc" },
                new Protoc { Titre = H001_ArretCardioTitre.Localized, MotCle = H001_ArretCardioMotCle.Localized, NumProtoc = H001_ArretCardioNumProtoc, Href = "P030_ArrCardAdu" },

                new Protoc { Titre = H001_YeuxTitre.Localized, MotCle = H001_YeuxMotCle.Localized, NumProtoc = H001_YeuxNumProtoc, Href = "P140_BlessYeux" },
                new Protoc { Titre = H001_BruluresTitre.Localized, MotCle = H001_BruluresMotCle.Localized, NumProtoc = H001_BruluresNumProtoc, Href = "P150_Brul" },

                new Protoc { Titre = H001_ConvulsionsTitre.Localized, MotCle = H001_ConvulsionsMotCle.Localized, NumProtoc = H001_ConvulsionsNumProtoc, Href = "P040_Conv" },
                new Protoc { Titre = H001_DiffRespTitre.Localized , MotCle = H001_DiffRespMotCle.Localized, NumProtoc = H001_DiffRespNumProtoc, Href = "P050_DiffResp" },
                new Protoc { Titre = H001_DoulThorTitre.Localized , MotCle = H001_DoulThorMotCle.Localized, NumProtoc = H001_DoulThorNumProtoc, Href = "P060_DoulThor" },

                new Protoc { Titre = H001_EngeluresTitre.Localized , MotCle = H001_EngeluresMotCle.Localized, NumProtoc = H001_EngeluresNumProtoc, Href = "P160_Engel" },
                new Protoc { Titre = H001_EtatChocTitre.Localized , MotCle = H001_EtatChocMotCle.Localized, NumProtoc = H001_EtatChocNumProtoc, Href = "P170_EtatChoc" },
                new Protoc { Titre = H001_HemorragieTitre.Localized , MotCle = H001_HemorragieMotCle.Localized, NumProtoc = H001_HemorragieNumProtoc, Href = "P180_Hemorr" },

                new Protoc { Titre = H001_HypothermieTitre.Localized, MotCle = H001_HypothermieMotCle.Localized, NumProtoc = H001_HypothermieNumProtoc, Href = "P070_Hypoth" },
                new Protoc { Titre = H001_IntoxMilTravTitre.Localized, MotCle = H001_IntoxMilTravMotCle.Localized, NumProtoc = H001_IntoxMilTravNumProtoc, Href = "P081_IntoxMilTrav" },
                new Protoc { Titre = H001_IntoxOpioTitre.Localized, MotCle = H001_IntoxOpioMotCle.Localized, NumProtoc = H001_IntoxOpioNumProtoc, Href = "P082_IntoxOpio" },

                new Protoc { Titre = H001_ObstAduConscTitre.Localized, MotCle = H001_ObstAduConscMotCle.Localized, NumProtoc = H001_ObstAduConscNumProtoc, Href = "P091_ObstAduConsc" },
                new Protoc { Titre = H001_ObstAduInconscTitre.Localized, MotCle = H001_ObstAduInconscMotCle.Localized, NumProtoc = H001_ObstAduInconscNumProtoc, Href = "P092_ObstAduInconsc" },
                new Protoc { Titre = H001_ComportementTitre.Localized, MotCle = H001_ComportementMotCle.Localized, NumProtoc = H001_ComportementNumProtoc, Href = "P100_ProbComp" },
                new Protoc { Titre = H001_DiabeteTitre.Localized, MotCle = H001_DiabeteMotCle.Localized, NumProtoc = H001_DiabeteNumProtoc, Href = "P110_ProbDiab" },
                new Protoc { Titre = H001_ChaleurTitre.Localized, MotCle = H001_ChaleurMotCle.Localized, NumProtoc = H001_ChaleurNumProtoc, Href = "P120_ProbChal" },
                new Protoc { Titre = H001_AllergieTitre.Localized, MotCle = H001_AllergieMotCle.Localized, NumProtoc = H001_AllergieNumProtoc, Href = "P130_ReacAllerg" },


                new Protoc { Titre = H001_TeteColonneTitre.Localized, MotCle = H001_TeteColonneMotCle.Localized, NumProtoc = H001_TeteColonneNumProtoc, Href = "P190_TrauTeteCol" },
                new Protoc { Titre = H001_ExtremitesTitre.Localized, MotCle = H001_ExtremitesMotCle.Localized, NumProtoc = H001_ExtremitesNumProtoc, Href = "P200_TrauExtr" }
            };
            // Uses the default comparer for Protoc, so display order comes from Protoc's own
            // comparison. List.Sort is not stable, so items that compare equal may appear in any
            // order.
            protocoles.Sort();

        }

    }
}
