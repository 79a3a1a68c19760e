/*
 * Renders the page routed at /TR015_ConASTraumTeteCol as a fixed sequence of layout components
 * whose texts all come from the injected localization resource manager. The constructor wraps each
 * resource key in a LocalizedString whose lambda reads _resourceManager only when invoked, which
 * matters because Blazor sets injected properties after construction. BuildRenderTree then reads
 * each Localized value while rendering. The output is a TitrePage heading followed by a
 * ZoneContenu holding a Crochet Precision, an accordion, an h2 subtitle, a numbered list, a yellow
 * NavBoutonBloc with two green NavBoutons, an Exclamation Precision and EnAttendantSecours.
 */
namespace Secourisme.Components.Pages.Traumatique.Conscient.AppSec
{
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.Extensions.Localization;
    using Microsoft.JSInterop;
    using Secourisme.Components.Composants;
    using Secourisme.Components.Layout;
    using Secourisme.Data;
    using Secourisme.Resources.Languages;
    using LocalizationResourceManager.Maui;
    using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

    [Route("/TR015_ConASTraumTeteCol")]

    public class TR015_ConASTraumTeteCol : ComponentBase
    {
        [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }

        /// <summary>
        /// Source of every text on this page; each LocalizedString lambda below indexes it by a
        /// resource key.
        /// </summary>
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }

        public LocalizedString TR015_titre { get; }
        public LocalizedString TR015_precision1 { get; }
        public LocalizedString TR015_accordeonTitre { get; }
        public LocalizedString TR015_accordeonContenu { get; }
        public LocalizedString TR015_soustitre { get; }
        public LocalizedString TR015_fondBlancContenu { get; }
        public LocalizedString TR015_boiteJauneSurTitre { get; }
        public LocalizedString TR015_boiteJauneContenu { get; }
        public LocalizedString TR015_navBouton1 { get; }
        public LocalizedString TR015_navBouton2 { get; }
        public LocalizedString TR015_precision2Texte { get; }

        // Constructeur de la classe
        public TR015_ConASTraumTeteCol()
        {
            // The ?? "" fallback turns a null lookup into an empty string before rendering. Keys
            // starting with Commun are also read by TR016 and TR030, so editing their text changes
            // those pages too.
            TR015_titre = new(() => _resourceManager[$"Commun-trau-con"] ?? "");
            TR015_precision1 = new(() => _resourceManager[$"TR015_ConASTraumTeteCol-precision1"] ?? "");

            // This lookup has no ?? fallback; C# concatenation treats a null result as empty, so
            // the title becomes "<b></b>" rather than failing.
            TR015_accordeonTitre = new(() => "<b>" + _resourceManager[$"Commun-signes-symptomes"] + "</b>");
            TR015_accordeonContenu = new(() => _resourceManager[$"Commun-TraumTeteCol-accordeon-contenu"] ?? "");

            TR015_soustitre = new(() => _resourceManager[$"Commun-intervention"] ?? "");

            TR015_fondBlancContenu = new(() => _resourceManager[$"Commun-TraumTeteCol-fondBlanc-contenu"] ?? "");

            TR015_boiteJauneSurTitre = new(() => _resourceManager[$"Commun-TraumTeteCol-boitejaune-surtitre"] ?? "");
            TR015_boiteJauneContenu = new(() => _resourceManager[$"Commun-TraumTeteCol-boitejaune-contenu"] ?? "");
            TR015_navBouton1 = new(() => _resourceManager[$"Commun-TraumTeteCol-navbouton1"] ?? "");
            TR015_navBouton2 = new(() => _resourceManager[$"Commun-TraumTeteCol-navbouton2"] ?? "");
            TR015_precision2Texte = new(() => _resourceManager[$"Commun-repondre"] ?? "");
        }

        /// <summary>
        /// The integers are Blazor sequence numbers used to diff successive renders. They must stay
        /// hard-coded literals that are unique within this method and increase in code order;
        /// computing them at runtime would defeat the diff.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            // The whole text, including the part after //, is one literal passed to TitrePage as
            // nomPage.
            builder.AddComponentParameter(1, "nomPage", "TR015_ConASTraumTeteCol // b101");
            // The MarkupString cast inserts the resource as raw HTML, so tags inside it render as
            // markup instead of escaped text.
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
                titre.AddContent(3, (MarkupString)TR015_titre.Localized)));
            builder.CloseComponent();

            builder.OpenComponent<ZoneContenu>(4);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(6);
                contenu.AddComponentParameter(7, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(8, "Texte", TR015_precision1.Localized);
                contenu.CloseComponent();

                contenu.OpenComponent<Accordeon>(9);
                contenu.AddComponentParameter(10, "Type", Accordeon.TypeAccordeon.Base);
                contenu.AddComponentParameter(11, "Id", "accordeonSignesEtSymptomes");
                contenu.AddComponentParameter(12, "Titre", TR015_accordeonTitre.Localized);
                contenu.AddAttribute(13, "ChildContent", (RenderFragment)(accordeon =>
                    accordeon.AddContent(14, (MarkupString)TR015_accordeonContenu.Localized)));
                contenu.CloseComponent();

                contenu.OpenElement(15, "h2");
                contenu.AddAttribute(16, "class", "app-fs-4");
                contenu.AddContent(17, (MarkupString)TR015_soustitre.Localized);
                contenu.CloseElement();

                // The list body comes entirely from one resource inserted as markup inside this
                // ol.
                contenu.OpenComponent<ZoneFondBlanc>(18);
                contenu.AddAttribute(19, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(20, "ol");
                    // start="6" makes the list numbering begin at 6, so list items supplied by the
                    // resource show as 6, 7 and so on.
                    fondBlanc.AddAttribute(21, "start", "6");
                    fondBlanc.AddContent(22, (MarkupString)TR015_fondBlancContenu.Localized);
                    fondBlanc.CloseElement();
                }));
                contenu.CloseComponent();

                contenu.OpenComponent<NavBoutonBloc>(23);
                // The block gets its heading and body as parameters and the two buttons as
                // ChildContent, shown in the order they are added.
                contenu.AddComponentParameter(24, "Type", NavBoutonBloc.TypeNavBoutonBloc.BoiteJaune);
                contenu.AddComponentParameter(25, "Id", "nbb1");
                contenu.AddComponentParameter(26, "Titre", TR015_boiteJauneSurTitre.Localized);
                contenu.AddComponentParameter(27, "ContenuBoiteJaune", TR015_boiteJauneContenu.Localized);
                contenu.AddAttribute(28, "ChildContent", (RenderFragment)(bloc =>
                {
                    bloc.OpenComponent<NavBouton>(29);
                    bloc.AddComponentParameter(30, "Type", NavBouton.TypeNavBouton.Vert);
                    bloc.AddComponentParameter(31, "Href", "TRT002_ImmoPlan");
                    // Labels are added as plain strings without MarkupString, so Blazor shows any
                    // tags in them as text.
                    bloc.AddAttribute(32, "ChildContent", (RenderFragment)(bouton =>
                        bouton.AddContent(33, TR015_navBouton1.Localized)));
                    bloc.CloseComponent();

                    bloc.OpenComponent<NavBouton>(34);
                    bloc.AddComponentParameter(35, "Type", NavBouton.TypeNavBouton.Vert);
                    bloc.AddComponentParameter(36, "Href", "TRT003_ImmoMat");
                    bloc.AddAttribute(37, "ChildContent", (RenderFragment)(bouton =>
                        bouton.AddContent(38, TR015_navBouton2.Localized)));
                    bloc.CloseComponent();
                }));
                contenu.CloseComponent();

                contenu.OpenComponent<Precision>(39);
                contenu.AddComponentParameter(40, "Type", Precision.TypePrecision.Exclamation);
                contenu.AddComponentParameter(41, "Texte", TR015_precision2Texte.Localized);
                contenu.CloseComponent();

                // Added with no parameters as the last item of the content zone.
                contenu.OpenComponent<EnAttendantSecours>(42);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
