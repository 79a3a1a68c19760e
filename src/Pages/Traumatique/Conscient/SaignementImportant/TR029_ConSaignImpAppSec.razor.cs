/*
 * Builds a Blazor page that shows a title, a bracketed note, one numbered instruction and a
 * question whose answers are seven AppSecItem entries, each linking to its own follow-up page by
 * route name. OnInitializedAsync fills and sorts AppSecItems before the first render, and
 * BuildRenderTree reads that list to emit one AppSec answer per entry. After the answers it adds a
 * Modale for SAMPLE and one for each answer type. All displayed text comes from the injected
 * resource manager through deferred LocalizedString lookups.
 */
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Composants.Entites;
using Secourisme.Components.Composants.Enums;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;

using static Secourisme.Components.Composants.Modale;

namespace Secourisme.Components.Pages.Traumatique.Conscient.SaignementImportant
{
    /// <summary>
    /// The page is reached at this path, and the Href values of other pages use the same name
    /// without the leading slash.
    /// </summary>
    [Route("/TR029_ConSaignImpAppSec")]
    public class TR029_ConSaignImpAppSec : ComponentBase
    {
        [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        [Inject] IJSRuntime JSRuntime { get; set; }

        [Inject] DBContext _context { get; set; }
        [Inject] ILocalizationResourceManager _resourceManager { get; set; }

        [Inject] private NavigationManager _navigationManager { get; set; }

        /// <summary>
        /// BuildRenderTree reads these through Localized each time it renders, so it always gets
        /// the text of the current language.
        /// </summary>
        public LocalizedString TR029_titre { get; }
        public LocalizedString TR029_precision { get; }
        public LocalizedString TR029_soustitre { get; }
        public LocalizedString TR029_fondBlancContenu { get; }
        public LocalizedString TR029_question { get; }
        public List<AppSecItem> AppSecItems { get; set; } = new List<AppSecItem>();

        /// <summary>
        /// These texts only fill AppSecItem.MotCle; they are not rendered directly.
        /// </summary>
        private LocalizedString TR029_reponseYeuxMotCle { get; }
        private LocalizedString TR029_reponseBruluresMotCle { get; }
        private LocalizedString TR029_reponseEngeluresMotCle { get; }
        private LocalizedString TR029_reponseEtatChocMotCle { get; }
        private LocalizedString TR029_reponseHemorragieMotCle { get; }
        private LocalizedString TR029_reponseTeteColonneMotCle { get; }
        private LocalizedString TR029_reponseExtremitesMotCle { get; }
        /// <summary>
        /// Each value is the route name of a follow-up page; TR029_lienYeux, for example, matches
        /// the route declared by TR060_ConSaignImpASYeux.
        /// </summary>
        private string TR029_lienYeux = "TR060_ConSaignImpASYeux";
        private string TR029_lienBrulures = "TR061_ConSaignImpASBrulur";
        private string TR029_lienEngelures = "TR062_ConSaignImpASEngelur";
        private string TR029_lienEtatChoc = "TR063_ConSaignImpASEtatChocFin";
        private string TR029_lienHemorragie = "TR064_ConSaignImpASHemorr";
        private string TR029_lienTeteColonne = "TR065_ConSaignImpASTraumTeteCol";
        private string TR029_lienExtremites = "TR066_ConSaignImpASTraumExtremFin";

        /// <summary>
        /// The lambdas capture this instead of reading _resourceManager right away, because
        /// injected properties are set only after the constructor runs; the lookup happens later,
        /// when Localized is read, and a null result becomes an empty string.
        /// </summary>
        public TR029_ConSaignImpAppSec()
        {
            TR029_titre = new LocalizedString(() => _resourceManager["Commun-trau-con-diffAbc"] ?? "");
            TR029_precision = new LocalizedString(() => _resourceManager["TR029_ConSaignImpAppSec-precision"] ?? "");
            TR029_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            TR029_fondBlancContenu = new LocalizedString(() => _resourceManager["TR029_ConSaignImpAppSec-fondblanc-contenu"] ?? "");
            TR029_question = new LocalizedString(() => _resourceManager["Commun_AppSec-question"] ?? "");
            TR029_reponseYeuxMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-yeux-motcle"] ?? "");
            TR029_reponseBruluresMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-brulures-motcle"] ?? "");
            TR029_reponseEngeluresMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-engelures-motcle"] ?? "");
            TR029_reponseEtatChocMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-etatchoc-motcle"] ?? "");
            TR029_reponseHemorragieMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-hemorragie-motcle"] ?? "");
            TR029_reponseTeteColonneMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-tetecolonne-motcle"] ?? "");
            TR029_reponseExtremitesMotCle = new LocalizedString(() => _resourceManager["Commun_AppSec-extremites-motcle"] ?? "");
        }

        /// <summary>
        /// The list is built once per component instance, before the first render, so
        /// BuildRenderTree never sees it empty.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            // MotCle keeps the text read at initialization, so a later language change does not
            // update it unless the page is initialized again.
            AppSecItems = new List<AppSecItem>()
            {
                new AppSecItem(){ MotCle = TR029_reponseYeuxMotCle.Localized, Type = TypeAppSec.Yeux, Href = TR029_lienYeux },
                new AppSecItem(){ MotCle = TR029_reponseBruluresMotCle.Localized, Type = TypeAppSec.Brulures, Href = TR029_lienBrulures },
                new AppSecItem(){ MotCle = TR029_reponseEngeluresMotCle.Localized, Type = TypeAppSec.Engelures, Href = TR029_lienEngelures },
                new AppSecItem(){ MotCle = TR029_reponseEtatChocMotCle.Localized, Type = TypeAppSec.EtatChoc, Href = TR029_lienEtatChoc },
                new AppSecItem(){ MotCle = TR029_reponseHemorragieMotCle.Localized, Type = TypeAppSec.Hemorragie, Href = TR029_lienHemorragie },
                new AppSecItem(){ MotCle = TR029_reponseTeteColonneMotCle.Localized, Type = TypeAppSec.TeteColonne, Href = TR029_lienTeteColonne },
                new AppSecItem(){ MotCle = TR029_reponseExtremitesMotCle.Localized, Type = TypeAppSec.Extremites, Href = TR029_lienExtremites }
            };

            // The rendered order of the answers follows AppSecItem's own comparison, not the order
            // written above.
            AppSecItems.Sort();
        }

        /// <summary>
        /// Sequence numbers are fixed per source position so Blazor's diffing can match frames
        /// between renders; they must stay unique within each builder.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "TR029_ConSaignImpAppSec // b83");
            // MarkupString inserts the resource text as raw HTML, so tags inside the translation
            // are rendered rather than escaped.
            builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
                titre.AddContent(3, new MarkupString(TR029_titre.Localized))));
            builder.CloseComponent();
            // Literal whitespace between components, kept as markup content with its own sequence
            // number.
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", new RenderFragment(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", TR029_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                contenu.AddContent(13, new MarkupString(TR029_soustitre.Localized));
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", new RenderFragment(fondBlanc =>
                {
                    fondBlanc.OpenElement(17, "ol");
                    // The start attribute makes the list's single item display as number 9 instead
                    // of 1.
                    fondBlanc.AddAttribute(18, "start", "9");
                    fondBlanc.OpenElement(19, "li");
                    fondBlanc.AddContent(20, new MarkupString(TR029_fondBlancContenu.Localized));
                    fondBlanc.CloseElement();
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(21, "\r\n\r\n    ");

                contenu.OpenComponent<NavReponseBloc>(22);
                contenu.AddComponentParameter(23, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
                contenu.AddComponentParameter(24, "QuestionLigne1", TR029_question.Localized);
                contenu.AddComponentParameter(25, "AvecPrecisionContinuer", true);
                contenu.AddAttribute(26, "ChildContent", new RenderFragment(reponses =>
                {
                    // Every iteration reuses sequences 27 to 29; with no key set, Blazor matches
                    // the AppSec components by position, so a new order updates them in place.
                    foreach (AppSecItem item in AppSecItems)
                    {
                        reponses.OpenComponent<Composants.AppSec>(27);
                        reponses.AddComponentParameter(28, "Type", item.Type);
                        reponses.AddComponentParameter(29, "Href", item.Href);
                        reponses.CloseComponent();
                    }
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(30, "\r\n\r\n    ");

                // Each helper call uses two sequence numbers, so the call at 31 takes 31 and 32
                // and the next markup uses 33; keep that gap of three when adding modals.
                AjouterModale(contenu, 31, TypeModale.SAMPLE);
                contenu.AddMarkupContent(33, "\r\n    ");
                AjouterModale(contenu, 34, TypeModale.Yeux);
                contenu.AddMarkupContent(36, "\r\n    ");
                AjouterModale(contenu, 37, TypeModale.Brulures);
                contenu.AddMarkupContent(39, "\r\n    ");
                AjouterModale(contenu, 40, TypeModale.Engelures);
                contenu.AddMarkupContent(42, "\r\n    ");
                AjouterModale(contenu, 43, TypeModale.EtatChoc);
                contenu.AddMarkupContent(45, "\r\n    ");
                AjouterModale(contenu, 46, TypeModale.Hemorragie);
                contenu.AddMarkupContent(48, "\r\n    ");
                AjouterModale(contenu, 49, TypeModale.TeteColonne);
                contenu.AddMarkupContent(51, "\r\n    ");
                AjouterModale(contenu, 52, TypeModale.Extremites);
            }));
            builder.CloseComponent();

            // A static local function: it writes only into the builder it receives, which here is
            // the inner ZoneContenu builder.
            static void AjouterModale(RenderTreeBuilder cible, int sequence, TypeModale type)
            {
                cible.OpenComponent<Modale>(sequence);
                cible.AddComponentParameter(sequence + 1, "Type", type);
                cible.CloseComponent();
            }
        }
    }
}
