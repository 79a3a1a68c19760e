/*
 * Builds the page at /TR006_IncResp as a fixed sequence of layout and content components whose
 * wording comes from resource keys. The constructor only wraps each key lookup in a
 * LocalizedString delegate. The lookups run later, when BuildRenderTree reads .Localized, and by
 * then the injected _resourceManager has been assigned. Several values, such as the title,
 * accordion body, list items and yellow box text, are cast to MarkupString, so the HTML in those
 * resource strings is rendered rather than escaped. The page links onward through a single
 * NavReponse whose Href names the next page.
 */
#pragma warning disable 1591

namespace Secourisme.Components.Pages.Traumatique.Inconscient
{
    /// <summary>
    /// The router matches this literal path. Another page reaching this one must use the same
    /// string, so renaming the route means updating every Href that points here.
    /// </summary>
    [Microsoft.AspNetCore.Components.RouteAttribute("/TR006_IncResp")]
    public class TR006_IncResp : Microsoft.AspNetCore.Components.ComponentBase
    {
        #pragma warning disable 1998
        /// <summary>
        /// Each integer passed to the builder is a sequence number that the renderer's diff uses to
        /// match frames between renders. The numbers are literals rising in source order and keep
        /// counting inside the nested ChildContent lambdas: 3 in the title fragment, 17 in the
        /// accordion, 44 to 49 in the answer. A new element needs numbers that keep this order, so
        /// renumbering the ones after it is part of the change.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<Components.Layout.TitrePage>(0);
            // The nomPage value is a fixed literal that is not looked up in the resources, unlike
            // every other string on the page.
            __builder.AddComponentParameter(1, "nomPage", "TR006_IncResp // b108");
            __builder.AddAttribute(2, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                // The MarkupString cast makes tags in the resource value become real elements. A
                // value like "Titre<br>suite" therefore shows a line break rather than the text
                // "<br>".
                __builder2.AddContent(3, (Microsoft.AspNetCore.Components.MarkupString)TR006_titre.Localized);
            }
            ));
            __builder.CloseComponent();
            __builder.AddMarkupContent(4, "\r\n\r\n");
            __builder.OpenComponent<Components.Layout.ZoneContenu>(5);
            __builder.AddAttribute(6, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<Components.Composants.Precision>(7);
                // Crochet is passed with only Texte, while the later Precision block of type Mot
                // also supplies Mot. How each type uses these parameters is decided inside
                // Precision.
                __builder2.AddComponentParameter(8, "Type", global::Secourisme.Components.Composants.Precision.TypePrecision.Crochet);
                __builder2.AddComponentParameter(9, "Texte", TR006_precision.Localized);
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(10, "\r\n    ");
                __builder2.OpenComponent<Components.Composants.Accordeon>(11);
                __builder2.AddComponentParameter(12, "Type", global::Secourisme.Components.Composants.Accordeon.TypeAccordeon.BaseNumero);
                __builder2.AddComponentParameter(13, "Id", "accordeon1");
                __builder2.AddComponentParameter(14, "Numerotation", "");
                // Titre passes the raw "Commun-signes-symptomes" value. TR007 wraps the same key
                // in <b> tags before passing it on.
                __builder2.AddComponentParameter(15, "Titre", TR006_accordTitre.Localized);
                __builder2.AddAttribute(16, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.AddContent(17, (Microsoft.AspNetCore.Components.MarkupString)TR006_accordTextes.Localized);
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(18, "\r\n\r\n    ");
                __builder2.OpenElement(19, "h2");
                __builder2.AddAttribute(20, "class", "app-fs-4");
                // Here the string goes through AddContent without a MarkupString cast, so the
                // renderer HTML-encodes it. Any tags in "Commun-intervention" would show as
                // literal text on this page, whereas TR007 renders the same key as markup.
                __builder2.AddContent(21, TR006_sousTitre.Localized);
                __builder2.CloseElement();
                __builder2.AddMarkupContent(22, "\r\n    ");
                __builder2.OpenComponent<Components.Layout.ZoneFondBlanc>(23);
                __builder2.AddAttribute(24, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenElement(25, "ol");
                    // start="5" makes the browser number the list from 5. For that numbering to
                    // show, the resource string placed inside must consist of <li> items.
                    __builder3.AddAttribute(26, "start", "5");
                    __builder3.AddContent(27, (Microsoft.AspNetCore.Components.MarkupString)TR006_textes.Localized);
                    __builder3.CloseElement();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(28, "\r\n\r\n    ");
                __builder2.OpenComponent<Components.Composants.Precision>(29);
                __builder2.AddComponentParameter(30, "Type", global::Secourisme.Components.Composants.Precision.TypePrecision.Mot);
                __builder2.AddComponentParameter(31, "Mot", TR006_precisionMot.Localized);
                __builder2.AddComponentParameter(32, "Texte", TR006_precisionTexte.Localized);
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(33, "\r\n\r\n    ");
                __builder2.OpenComponent<Components.Composants.BoiteJaune>(34);
                // SansTitre is passed with no SurTitre parameter, so the box receives only its
                // ChildContent. TR007 uses SurTitre together with a heading string.
                __builder2.AddComponentParameter(35, "Type", global::Secourisme.Components.Composants.BoiteJaune.TypeBoiteJaune.SansTitre);
                __builder2.AddAttribute(36, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.AddContent(37, (Microsoft.AspNetCore.Components.MarkupString)TR006_boiteJauneContenu.Localized);
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(38, "\r\n\r\n   \r\n\r\n    ");
                __builder2.OpenComponent<Components.Composants.NavReponseBloc>(39);
                __builder2.AddComponentParameter(40, "Type", global::Secourisme.Components.Composants.NavReponseBloc.TypeNavReponseBloc.Base);
                __builder2.AddComponentParameter(41, "QuestionLigne1", TR006_question1.Localized);
                // AvecPrecisionContinuer is set to true, and the block holds exactly one answer.
                // The user's only way forward is the "Commun-continuer" link below.
                __builder2.AddComponentParameter(42, "AvecPrecisionContinuer", true);
                __builder2.AddAttribute(43, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<Components.Composants.NavReponse>(44);
                    __builder3.AddComponentParameter(45, "Type", global::Secourisme.Components.Composants.NavReponse.TypeNavReponse.Base);
                    __builder3.AddComponentParameter(46, "Texte", TR006_question1Continuer.Localized);
                    // Href is a plain string, so nothing at compile time ties it to another page's
                    // route. Without a leading slash it is a relative URL and resolves against the
                    // app's base URI.
                    __builder3.AddComponentParameter(47, "Href", "TR017_IncRespAppSec");
                    __builder3.AddComponentParameter(48, "IdModale", "");
                    __builder3.AddComponentParameter(49, "LblModale", "");
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(50, "\r\n    ");
                __builder2.OpenComponent<Components.Composants.Modale>(51);
                // Only Type is supplied, so Modale receives no title or content from this page.
                __builder2.AddComponentParameter(52, "Type", global::Secourisme.Components.Composants.Modale.TypeModale.ABC);
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(53, "\r\n\r\n    ");
                __builder2.OpenComponent<Components.Composants.EnAttendantSecours>(54);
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
        /// This is the only injected service the shown code reads, through the lookup delegates
        /// built in the constructor. Because injection happens after the constructor runs, the
        /// service must be read inside those delegates and not in the constructor body.
        /// </summary>
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private LocalizationResourceManager.Maui.ILocalizationResourceManager _resourceManager { get; set; }
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private Microsoft.AspNetCore.Components.NavigationManager _navigationManager { get; set; }
        public LocalizationResourceManager.Maui.LocalizedString TR006_accordTitre { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR006_accordTextes { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR006_titre { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR006_precision { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR006_sousTitre { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR006_textes { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR006_question1 { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR006_question1Continuer { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR006_precisionMot { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR006_precisionTexte { get; }
        public LocalizationResourceManager.Maui.LocalizedString TR006_boiteJauneContenu { get; }
        /// <summary>
        /// Each property stores a delegate rather than a resolved string. A lookup happens only
        /// when .Localized is read during rendering, which is after _resourceManager is set. Keys
        /// starting with "Commun-" are shared with other pages, and keys starting with
        /// "TR006_IncResp-" belong to this one.
        /// </summary>
        public TR006_IncResp()
        {
            TR006_accordTitre = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            // When the indexer returns null, ?? turns it into "", so component parameters and
            // MarkupString casts receive an empty string rather than null.
            return _resourceManager["Commun-signes-symptomes"] ?? "";
        }
        );
            TR006_accordTextes = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            return _resourceManager["TR006_IncResp-accord-textes"] ?? "";
        }
        );
            TR006_titre = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            return _resourceManager["Commun-trau-IncRespire"] ?? "";
        }
        );
            TR006_precision = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            return _resourceManager["TR006_IncResp-precision"] ?? "";
        }
        );
            TR006_sousTitre = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            return _resourceManager["Commun-intervention"] ?? "";
        }
        );
            TR006_textes = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            return _resourceManager["TR006_IncResp-textes"] ?? "";
        }
        );
            TR006_question1 = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            return _resourceManager["Commun-SiEtatPersonneLePermet"] ?? "";
        }
        );
            TR006_question1Continuer = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            return _resourceManager["Commun-continuer"] ?? "";
        }
        );
            TR006_precisionMot = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            return _resourceManager["Commun-note"] ?? "";
        }
        );
            TR006_precisionTexte = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            return _resourceManager["Commun-IncRespire-precision-texte"] ?? "";
        }
        );
            TR006_boiteJauneContenu = new LocalizationResourceManager.Maui.LocalizedString(() =>
        {
            return _resourceManager["TR006_IncResp-boitejaune-contenu"] ?? "";
        }
        );
        }
    }
}
#pragma warning restore 1591
