/*
 * Renders a fixed question page at /M001_ProbMed: a title, a bracketed precision note, a subtitle,
 * a white panel holding a numbered list, and a two-answer navigation block. Each visible string is
 * a LocalizedString whose resource lookup is deferred until render time. The constructor therefore
 * only wires up lambdas, and BuildRenderTree reads .Localized as it emits each piece. The two
 * answers are plain links to M002_Consc and M030_Inconsc, and the page keeps no state between
 * renders.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using static Secourisme.Components.Composants.Lettre;
using static Secourisme.Components.Composants.NavReponseBloc;
using static Secourisme.Components.Composants.Precision;
using static Secourisme.Components.Composants.NavReponse;
using static Secourisme.Components.Composants.Labc;
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Medical
{
    [Route("/M001_ProbMed")]
    public class M001_ProbMed : ComponentBase
    {
        #region Titres
        /// <summary>
        /// Get-only properties, each assigned once in the constructor. Each wraps a lookup function
        /// that runs again whenever Localized is read, so the next render shows the text for the
        /// current language without rebuilding the component.
        /// </summary>
        public LocalizedString  M001_titre { get; }
        public LocalizedString  M001_precision { get; }
        public LocalizedString  M001_soustitre { get; }
        #endregion
        #region Zone blanche
        public LocalizedString  M001_zoneblanc1 { get; }
        public LocalizedString  M001_zoneblanc2 { get; }
        #endregion
        #region Question
        public LocalizedString  M001_question { get; }
        #endregion
        #region Navigation
        public LocalizedString  M001_navreponse1 { get; }
        public LocalizedString  M001_navreponse2 { get; }
        #endregion

        [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }
        /// <summary>
        /// Source of every string on the page. It is set by injection after the constructor has
        /// run, which is why the constructor only captures it inside lambdas instead of reading it.
        /// </summary>
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }

        /// <summary>
        /// Builds the lookups only. Dereferencing _resourceManager here would throw, because
        /// injected properties are filled in after construction; the lambdas put off the access
        /// until rendering. Each ?? "" turns a null lookup result into empty text.
        /// </summary>
        public M001_ProbMed()
        {
            #region Titres
            M001_titre = new(() => _resourceManager["M001_ProbMed-titre"] ?? "");
            M001_precision = new(() => _resourceManager["M001_ProbMed-precision"] ?? "");
            // The subtitle, the first panel text and both answer labels read shared keys (Commun-
            // and Commun_VerifierEtatCon-) rather than M001_ProbMed- keys. Editing those entries
            // changes this page along with any other page that reads them.
            M001_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");
            #endregion
            #region Zone blanche
            M001_zoneblanc1 = new(() => _resourceManager["Commun_VerifierEtatCon-fondblanc-contenu"] ?? "");
            M001_zoneblanc2 = new(() => _resourceManager["M001_ProbMed-zoneblanc-contenu2"] ?? "");
            #endregion
            #region Question
            M001_question = new(() => _resourceManager["M001_ProbMed-question"] ?? "");
            #endregion
            #region Navigation
            M001_navreponse1 = new(() => _resourceManager["Commun-oui"] ?? "");
            M001_navreponse2 = new(() => _resourceManager["Commun-non"] ?? "");
            #endregion
        }

        /// <summary>
        /// Builds the tree by hand. Each integer passed to the builder is a sequence number that
        /// Blazor's diff uses to match positions between renders. They are literals that rise in
        /// source order, continuing through the nested fragments, and each must stay fixed to its
        /// call site, so new content needs new numbers rather than a renumbering of neighbours.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "M001_ProbMed // b7");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // The cast to MarkupString renders the resource text as raw HTML, so tags inside
                // the entry take effect. The h2 subtitle below is added as a plain string and is
                // HTML-encoded instead.
                titre.AddContent(3, (MarkupString)M001_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", M001_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenElement(11, "h2");
                contenu.AddAttribute(12, "class", "app-fs-4");
                contenu.AddContent(13, M001_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(14, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(15);
                contenu.AddAttribute(16, "ChildContent", (RenderFragment)(zone =>
                {
                    zone.OpenElement(17, "ol");
                    // start="2" makes the list number from 2 rather than 1. The Labc item and the
                    // second panel text are the list's whole content.
                    zone.AddAttribute(18, "start", "2");
                    zone.OpenComponent<Labc>(19);
                    zone.AddComponentParameter(20, "Type", LabcType.L);
                    zone.AddAttribute(21, "ChildContent", (RenderFragment)(labc =>
                    {
                        labc.AddContent(22, (MarkupString)M001_zoneblanc1.Localized);
                    }));
                    zone.CloseComponent();
                    zone.AddMarkupContent(23, "\r\n            ");
                    // Added as markup directly inside the ol, after the Labc component, so any
                    // list items this entry contains continue the same numbering.
                    zone.AddContent(24, (MarkupString)M001_zoneblanc2.Localized);
                    zone.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(25, "\r\n\r\n    ");

                contenu.OpenComponent<NavReponseBloc>(26);
                contenu.AddComponentParameter(27, "Type", TypeNavReponseBloc.Base);
                contenu.AddComponentParameter(28, "QuestionLigne1", M001_question.Localized);
                contenu.AddComponentParameter(29, "AvecPrecisionContinuer", true);
                contenu.AddAttribute(30, "ChildContent", (RenderFragment)(bloc =>
                {
                    bloc.OpenComponent<NavReponse>(31);
                    bloc.AddComponentParameter(32, "Type", TypeNavReponse.Base);
                    bloc.AddComponentParameter(33, "Texte", M001_navreponse1.Localized);
                    // Href values are given without a leading slash. The first NavReponse,
                    // labelled by Commun-oui, goes to M002_Consc; the second, labelled by
                    // Commun-non, goes to M030_Inconsc.
                    bloc.AddComponentParameter(34, "Href", "M002_Consc");
                    bloc.CloseComponent();
                    bloc.AddMarkupContent(35, "\r\n            ");
                    bloc.OpenComponent<NavReponse>(36);
                    bloc.AddComponentParameter(37, "Type", TypeNavReponse.Base);
                    bloc.AddComponentParameter(38, "Texte", M001_navreponse2.Localized);
                    bloc.AddComponentParameter(39, "Href", "M030_Inconsc");
                    bloc.CloseComponent();
                }));
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
