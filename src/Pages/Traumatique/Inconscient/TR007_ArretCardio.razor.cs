/*
 * Builds the page at /TR007_ArretCardio. It shows a title, a note, an intervention heading, a
 * signs accordion, a question with two answers, a yellow box and a closing block, all worded from
 * resource keys. As on TR006, the constructor stores one LocalizedString delegate per string, and
 * BuildRenderTree resolves them through the injected _resourceManager as it reads .Localized.
 * Unlike TR006, the page branches: the question block offers two NavReponse links, each naming a
 * different next page. Several values, including the subtitle and the accordion title, are
 * rendered as MarkupString so their HTML takes effect.
 */
#pragma warning disable 1591

namespace Secourisme.Components.Pages.Traumatique.Inconscient
{
    /// <summary>
    /// Other pages reach this one by using this exact literal as their Href, minus any leading
    /// slash.
    /// </summary>
    [Microsoft.AspNetCore.Components.RouteAttribute("/TR007_ArretCardio")]
    public class TR007_ArretCardio : Microsoft.AspNetCore.Components.ComponentBase
    {
        #pragma warning disable 1998
        /// <summary>
        /// The sequence numbers run from 0 to 43 in source order across the nested lambdas, and the
        /// diff relies on them being stable literals. Adding a component means keeping that order
        /// intact.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<Components.Layout.TitrePage>(0);
            // The nomPage value is a fixed literal that does not come from the resources.
            __builder.AddComponentParameter(1, "nomPage", "TR007_ArretCardio // b65.1 (trauma)");
            __builder.AddAttribute(2, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.AddContent(3, (Microsoft.AspNetCore.Components.MarkupString)TR007_titre.Localized);
            }
            ));
            __builder.CloseComponent();
            __builder.AddMarkupContent(4, "\r\n\r\n");
            __builder.OpenComponent<Components.Layout.ZoneContenu>(5);
            __builder.AddAttribute(6, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<Components.Composants.Precision>(7);
                __builder2.AddComponentParameter(8, "Type", global::Secourisme.Components.Composants.Precision.TypePrecision.Crochet);
                __builder2.AddComponentParameter(9, "Texte", TR007_precision.Localized);
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(10, "\r\n    ");
                __builder2.OpenElement(11, "h2");
                __builder2.AddAttribute(12, "class", "app-fs-4");
                // This heading is cast to MarkupString, so tags in "Commun-intervention" render
                // here. TR006 passes the same key as plain, encoded text.
                __builder2.AddContent(13, (Microsoft.AspNetCore.Components.MarkupString)TR007_soustitre.Localized);
                __builder2.CloseElement();
                __builder2.AddMarkupContent(14, "\r\n    ");
                __builder2.OpenComponent<Components.Composants.Accordeon>(15);
                // The Base type is used and no Numerotation is supplied, unlike TR006's BaseNumero
                // accordion.
                __builder2.AddComponentParameter(16, "Type", global::Secourisme.Components.Composants.Accordeon.TypeAccordeon.Base);
                // The Id is a fixed literal, so every render of this page gives the accordion the
                // same Id.
                __builder2.AddComponentParameter(17, "Id", "accordeonSignesEtSymptomes");
                __builder2.AddComponentParameter(18, "Titre", TR007_accordeonTitre.Localized);
                __builder2.AddAttribute(19, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.AddContent(20, (Microsoft.AspNetCore.Components.MarkupString)TR007_accordeonContenu.Localized);
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(21, "\r\n\r\n    ");
                __builder2.OpenComponent<Components.Composants.NavReponseBloc>(22);
                __builder2.AddComponentParameter(23, "Type", global::Secourisme.Components.Composants.NavReponseBloc.TypeNavReponseBloc.Base);
                // The block holds two NavReponse children. Which page comes next depends on the
                // answer chosen: reponse1 leads to TR018_ReanimIncons and reponse2 to
                // TR019_ObstrIncons.
                __builder2.AddComponentParameter(24, "AvecPrecisionContinuer", true);
                __builder2.AddComponentParameter(25, "QuestionLigne1", TR007_question.Localized);
                __builder2.AddAttribute(26, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<Components.Composants.NavReponse>(27);
                    __builder3.AddComponentParameter(28, "Type", global::Secourisme.Components.Composants.NavReponse.TypeNavReponse.Base);
                    __builder3.AddComponentParameter(29, "Texte", TR007_reponse1.Localized);
                    // These Href values are plain strings without a leading slash, so they resolve
                    // against the base URI. The compiler does not check them against any route.
                    __builder3.AddComponentParameter(30, "Href", "TR018_ReanimIncons");
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(31, "\r\n            ");
                    __builder3.OpenComponent<Components.Composants.NavReponse>(32);
                    __builder3.AddComponentParameter(33, "Type", global::Secourisme.Components.Composants.NavReponse.TypeNavReponse.Base);
                    __builder3.AddComponentParameter(34, "Texte", TR007_reponse2.Localized);
                    __builder3.AddComponentParameter(35, "Href", "TR019_ObstrIncons");
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(36, "\r\n\r\n    ");
                __builder2.OpenComponent<Components.Composants.BoiteJaune>(37);
                // SurTitre type is paired with the SurTitre parameter below. TR006's SansTitre box
                // passes no heading.
                __builder2.AddComponentParameter(38, "Type", global::Secourisme.Components.Composants.BoiteJaune.TypeBoiteJaune.SurTitre);
                __builder2.AddComponentParameter(39, "SurTitre", TR007_boiteJauneSurTitre.Localized);
                __builder2.AddAttribute(40, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.AddContent(41, (Microsoft.AspNetCore.Components.MarkupString)TR007_boiteJauneContenu.Localized);
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(42, "\r\n\r\n    ");
                // The same closing component as on TR006 is placed last, with no parameters.
                __builder2.OpenComponent<Components.Composants.EnAttendantSecours>(43);
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private Microsoft.Extensions.Localization.IStringLocalizer<Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private Data.DBContext _context { get; set; }
        /// <summary>
        /// All the string delegates below read this service at render time. It is null while the
        /// constructor runs, because injection comes after construction.
        /// </summary>
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private LocalizationResourceManager.Maui.ILocalizationResourceManager _resourceManager { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private Microsoft.AspNetCore.Components.NavigationManager _navigationManager { get; set; }
        public LocalizationResourceManager.Maui.LocalizedString TR007_titre { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR007_precision { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR007_soustitre { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR007_accordeonTitre { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR007_accordeonContenu { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR007_question { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR007_reponse1 { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR007_reponse2 { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR007_boiteJauneSurTitre { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR007_boiteJauneContenu { get; }
        /// <summary>
        /// Every property gets a delegate that reads _resourceManager lazily. A direct lookup in
        /// this body would hit the service before injection has set it.
        /// </summary>
        public TR007_ArretCardio()
        {
            TR007_titre = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            // If the key is missing and the indexer returns null, ?? turns the result into "".
            return _resourceManager["TR007_ArretCardio-titre"] ?? "";
        }
        );
            TR007_precision = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            return _resourceManager["TR007_ArretCardio-precision"] ?? "";
        }
        );
            TR007_soustitre = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            return _resourceManager["Commun-intervention"] ?? "";
        }
        );
            TR007_accordeonTitre = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            // The shared "Commun-signes-symptomes" value is wrapped in bold tags before being
            // passed as the accordion title. A value of "Signes" yields "<b>Signes</b>". There is
            // no ?? here, so a null lookup still produces "<b></b>", because string concatenation
            // treats null as empty.
            return "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>";
        }
        );
            TR007_accordeonContenu = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            return _resourceManager["TR007_ArretCardio-accordeon-contenu"] ?? "";
        }
        );
            TR007_question = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            return _resourceManager["TR007_ArretCardio-question"] ?? "";
        }
        );
            TR007_reponse1 = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            return _resourceManager["TR007_ArretCardio-reponse1"] ?? "";
        }
        );
            TR007_reponse2 = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            return _resourceManager["TR007_ArretCardio-reponse2"] ?? "";
        }
        );
            TR007_boiteJauneSurTitre = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            return _resourceManager["TR007_ArretCardio-boitejaune-surtitre"] ?? "";
        }
        );
            TR007_boiteJauneContenu = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            // Like the other content strings, the yellow box body falls back to "" and is rendered
            // as MarkupString, so its HTML is kept.
            return _resourceManager["TR007_ArretCardio-boitejaune-contenu"] ?? "";
        }
        );
        }
    }
}
#pragma warning restore 1591
