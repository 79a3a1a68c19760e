/*
 * Renders the index page from hand-built render-tree calls: a title, three precaution notices, a
 * numbered accordion, a yellow box, and a question block whose two answers link to C002_AppUrg and
 * C006_MedTrau. All text comes from LocalizedString properties whose lambdas read the injected
 * resource manager at render time, so the content follows whatever culture is current. The
 * constructor only wires these lambdas; BuildRenderTree reads them on each render.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;


namespace Secourisme.Components.Pages.Commun
{
    /// <summary>
    /// Declares no Layout attribute, unlike C000_Ouverture.
    /// </summary>
    [Route("/C001_Index")] //Du composant [Index]
    public class C001_Index : ComponentBase
    {
        [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Uses TitrePage here, whereas the opening page uses TitrePageSsLang.
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "C001_Index");
            RenderFragment titre = b => b.AddContent(3, new MarkupString(C001_titre.Localized));
            builder.AddAttribute(2, "ChildContent", titre);
            builder.CloseComponent();

            RenderFragment contenu = b =>
            {
                // The three Precision notices render in the order Securite, Gants, Masque, and
                // only the last one gets the mb-3 bottom margin.
                b.OpenComponent<Precision>(7);
                b.AddComponentParameter(8, "Type", Precision.TypePrecision.Securite);
                b.CloseComponent();
                b.OpenComponent<Precision>(10);
                b.AddComponentParameter(11, "Type", Precision.TypePrecision.Gants);
                b.CloseComponent();
                b.OpenComponent<Precision>(13);
                b.AddComponentParameter(14, "Type", Precision.TypePrecision.Masque);
                b.AddComponentParameter(15, "CssClass", "mb-3");
                b.CloseComponent();

                // Numbers 23 and 29 in these fragments belong to each fragment's own builder;
                // wrapping the content in MarkupString renders its HTML as markup.
                RenderFragment accordeonContenu = c => c.AddContent(23, new MarkupString(C001_accordeonContenu.Localized));
                b.OpenComponent<Accordeon>(17);
                b.AddComponentParameter(18, "Type", Accordeon.TypeAccordeon.BaseNumero);
                b.AddComponentParameter(19, "Id", "acc1");
                b.AddComponentParameter(20, "Numerotation", "1.");
                // The title is passed as a plain string read during this render, while the body is
                // sent as a markup fragment.
                b.AddComponentParameter(21, "Titre", C001_accordeonTitre.Localized);
                b.AddAttribute(22, "ChildContent", accordeonContenu);
                b.CloseComponent();

                RenderFragment boiteJauneContenu = c => c.AddContent(29, new MarkupString(C001_boiteJauneContenu.Localized));
                b.OpenComponent<BoiteJaune>(25);
                b.AddComponentParameter(26, "Type", BoiteJaune.TypeBoiteJaune.H2);
                b.AddComponentParameter(27, "Titre", C001_boiteJauneTitre.Localized);
                b.AddAttribute(28, "ChildContent", boiteJauneContenu);
                b.CloseComponent();

                // The first answer uses the red style and links to C002_AppUrg; the second uses
                // the base style and links to C006_MedTrau.
                RenderFragment reponses = c =>
                {
                    c.OpenComponent<NavReponse>(36);
                    c.AddComponentParameter(37, "Type", NavReponse.TypeNavReponse.Rouge);
                    c.AddComponentParameter(38, "Texte", C001_reponse1.Localized);
                    c.AddComponentParameter(39, "Href", "C002_AppUrg");
                    c.CloseComponent();
                    c.OpenComponent<NavReponse>(41);
                    c.AddComponentParameter(42, "Type", NavReponse.TypeNavReponse.Base);
                    c.AddComponentParameter(43, "Texte", C001_reponse2.Localized);
                    c.AddComponentParameter(44, "Href", "C006_MedTrau");
                    c.CloseComponent();
                };
                // The block shows the localized question above the two answers from the fragment
                // and sets AvecPrecisionContinuer to true.
                b.OpenComponent<NavReponseBloc>(31);
                b.AddComponentParameter(32, "Type", NavReponseBloc.TypeNavReponseBloc.Base);
                b.AddComponentParameter(33, "QuestionLigne1", C001_question.Localized);
                b.AddComponentParameter(34, "AvecPrecisionContinuer", true);
                b.AddAttribute(35, "ChildContent", reponses);
                b.CloseComponent();
            };
            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", contenu);
            builder.CloseComponent();
        }

        #region Code à intégrer dans chaque L0xx_fichier.razor
        //Variables

        public LocalizedString C001_titre { get; }
        public LocalizedString C001_accordeonTitre { get; }
        public LocalizedString C001_accordeonContenu { get; }
        public LocalizedString C001_boiteJauneTitre { get; }
        public LocalizedString C001_boiteJauneContenu { get; }
        public LocalizedString C001_question { get; }
        public LocalizedString C001_reponse1 { get; }
        public LocalizedString C001_reponse2 { get; }

        //Méthodes
        public C001_Index()
        {
            // Each lambda runs only when Localized is read, after _resourceManager has been
            // injected; a missing key gives an empty string instead of null.
            C001_titre = new LocalizedString( () => _resourceManager["C001_Index-titre"] ?? "");
            C001_accordeonTitre = new LocalizedString(() => _resourceManager["C001_Index-accordeon-titre"] ?? "");
            C001_accordeonContenu = new LocalizedString(() => _resourceManager["C001_Index-accordeon-contenu"] ?? "");
            C001_boiteJauneTitre = new LocalizedString(() => _resourceManager["C001_Index-boitejaune-titre"] ?? "");
            C001_boiteJauneContenu = new LocalizedString(() => _resourceManager["C001_Index-boitejaune-contenu"] ?? "");
            C001_question = new LocalizedString(() => _resourceManager["C001_Index-question"] ?? "");
            C001_reponse1 = new LocalizedString(() => _resourceManager["C001_Index-reponse1"] ?? "");
            C001_reponse2 = new LocalizedString(() => _resourceManager["C001_Index-reponse2"] ?? "");

        }

        #endregion

    }
}
