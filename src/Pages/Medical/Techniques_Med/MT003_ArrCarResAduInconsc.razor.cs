/*
 * Renders a routed page of numbered intervention steps, followed by a defibrillator heading, a
 * yellow box and several notes, all with localized text. The constructor wraps each resource key
 * in a deferred lambda, and BuildRenderTree reads them through Localized while building the tree.
 * The route's integer num sets the starting number of the ordered step list; MT002_ReanCardioResp
 * passes its own num unchanged in the link to this page. Inside that list three Lcab components
 * are emitted in the order C, A, B, each wrapping one localized step text, between a leading and a
 * trailing text.
 */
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

namespace Secourisme.Components.Pages.Medical.Techniques_Med
{
    /// <summary>
    /// Reached from the adult button of MT002_ReanCardioResp, which appends its num; a segment that
    /// is not an integer does not match.
    /// </summary>
    [Route("/MT003_ArrCarResAduInconsc/{num:int}")]
    public class MT003_ArrCarResAduInconsc : ComponentBase
    {
        [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
	[Inject] private NavigationManager _navigationManager { get; set; }

        /// <summary>
        /// Read only as the start attribute of the ordered list in BuildRenderTree.
        /// </summary>
        [Parameter]
        public int num { get; set; }

        public LocalizedString MT003_titre { get; }
        public LocalizedString MT003_precision { get; }
        public LocalizedString MT003_sousTitre { get; }
        public LocalizedString MT003_zoneblanc1 { get; }
        public LocalizedString MT003_zoneblanc2 { get; }
        public LocalizedString MT003_zoneblanc3 { get; }
        public LocalizedString MT003_zoneblanc4 { get; }
        public LocalizedString MT003_zoneblanc5 { get; }
        public LocalizedString MT003_sousTitre2 { get; }
        public LocalizedString MT003_boiteJauneContenu { get; }
        public LocalizedString MT003_precisionMot { get; }
        public LocalizedString MT003_precisionTexte { get; }

        /// <summary>
        /// Each key is resolved lazily because _resourceManager is injected after the constructor
        /// runs; reading it here would find it unset.
        /// </summary>
        public MT003_ArrCarResAduInconsc()
        {
            MT003_titre = new LocalizedString(() => $"{_resourceManager["MT003_ArrCarResAduInconsc-titre"]}" ?? "");
            MT003_precision = new LocalizedString(() => $"{_resourceManager["MT003_ArrCarResAduInconsc-precision"]}" ?? "");
            MT003_sousTitre = new LocalizedString(() => $"{_resourceManager["Commun-intervention"]}" ?? "");
            MT003_zoneblanc1 = new LocalizedString(() => $"{_resourceManager["MT003_ArrCarResAduInconsc-zoneblanc-contenu1"]}" ?? "");
            MT003_zoneblanc2 = new LocalizedString(() => $"{_resourceManager["MT003_ArrCarResAduInconsc-zoneblanc-contenu2"]}" ?? "");
            MT003_zoneblanc3 = new LocalizedString(() => $"{_resourceManager["MT003_ArrCarResAduInconsc-zoneblanc-contenu3"]}" ?? "");
            MT003_zoneblanc4 = new LocalizedString(() => $"{_resourceManager["MT003_ArrCarResAduInconsc-zoneblanc-contenu4"]}" ?? "");
            MT003_zoneblanc5 = new LocalizedString(() => $"{_resourceManager["MT003_ArrCarResAduInconsc-zoneblanc-contenu5"]}" ?? "");
            MT003_sousTitre2 = new LocalizedString(() => $"{_resourceManager["Commun_UtilisationDefibrillateurDEA"]}" ?? "");
            MT003_boiteJauneContenu = new LocalizedString(() => $"{_resourceManager["MT003_ArrCarResAduInconsc-boitejaune-contenu"]}" ?? "");
            MT003_precisionMot = new LocalizedString(() => $"{_resourceManager["Commun-note"]}" ?? "");
            MT003_precisionTexte = new LocalizedString(() => $"{_resourceManager["Commun-reanDEA-precision-texte"]}" ?? "");
        }

        /// <summary>
        /// The integers are Blazor sequence numbers used to match nodes between renders; they are
        /// fixed constants, and any new node needs a number not already used in this method.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            builder.AddComponentParameter(1, "nomPage", "MT003_ArrCarResAduInconsc // b72");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                titre.AddContent(3, (MarkupString)MT003_titre.Localized);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n\r\n");

            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(zone =>
            {
                zone.OpenComponent<Precision>(7);
                zone.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                zone.AddComponentParameter(9, "Texte", MT003_precision.Localized);
                zone.CloseComponent();
                zone.AddMarkupContent(10, "\r\n\r\n    ");

                zone.OpenElement(11, "h2");
                zone.AddAttribute(12, "class", "app-fs-4");
                // Headings are added as plain strings, so Blazor HTML-encodes them, unlike the
                // MarkupString casts used for the body texts.
                zone.AddContent(13, MT003_sousTitre.Localized);
                zone.CloseElement();
                zone.AddMarkupContent(14, "\r\n    ");

                zone.OpenComponent<ZoneFondBlanc>(15);
                zone.AddAttribute(16, "ChildContent", (RenderFragment)(fondBlanc =>
                {
                    fondBlanc.OpenElement(17, "ol");
                    // The start attribute makes the browser number the first list item from num,
                    // so for num = 3 the first item is shown as 3 instead of 1.
                    fondBlanc.AddAttribute(18, "start", num);
                    // Raw markup inserted directly inside the ol; this first text and the fifth
                    // one surround the three Lcab steps.
                    fondBlanc.AddContent(19, (MarkupString)MT003_zoneblanc1.Localized);
                    fondBlanc.AddMarkupContent(20, "\r\n            ");

                    // The Lcab types are given in the order C, A, B, and that emission order is
                    // the order in which the steps appear inside the list.
                    fondBlanc.OpenComponent<Lcab>(21);
                    fondBlanc.AddComponentParameter(22, "Type", Lcab.LcabType.C);
                    fondBlanc.AddAttribute(23, "ChildContent", (RenderFragment)(etape =>
                    {
                        etape.AddContent(24, (MarkupString)MT003_zoneblanc2.Localized);
                    }));
                    fondBlanc.CloseComponent();
                    fondBlanc.AddMarkupContent(25, "\r\n            ");

                    fondBlanc.OpenComponent<Lcab>(26);
                    fondBlanc.AddComponentParameter(27, "Type", Lcab.LcabType.A);
                    fondBlanc.AddAttribute(28, "ChildContent", (RenderFragment)(etape =>
                    {
                        etape.AddContent(29, (MarkupString)MT003_zoneblanc3.Localized);
                    }));
                    fondBlanc.CloseComponent();
                    fondBlanc.AddMarkupContent(30, "\r\n            ");

                    fondBlanc.OpenComponent<Lcab>(31);
                    fondBlanc.AddComponentParameter(32, "Type", Lcab.LcabType.B);
                    fondBlanc.AddAttribute(33, "ChildContent", (RenderFragment)(etape =>
                    {
                        etape.AddContent(34, (MarkupString)MT003_zoneblanc4.Localized);
                    }));
                    fondBlanc.CloseComponent();
                    fondBlanc.AddMarkupContent(35, "\r\n            ");

                    fondBlanc.AddContent(36, (MarkupString)MT003_zoneblanc5.Localized);
                    // The ol closes only after the fifth text, so all five texts and the three
                    // Lcab steps sit inside the numbered list.
                    fondBlanc.CloseElement();
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(37, "\r\n\r\n    ");

                zone.OpenElement(38, "h2");
                zone.AddAttribute(39, "class", "app-fs-4");
                zone.AddContent(40, MT003_sousTitre2.Localized);
                zone.CloseElement();
                zone.AddMarkupContent(41, "\r\n    ");

                zone.OpenComponent<BoiteJaune>(42);
                // No title parameter is passed; only the localized content given as ChildContent
                // fills the box.
                zone.AddComponentParameter(43, "Type", BoiteJaune.TypeBoiteJaune.SansTitre);
                zone.AddAttribute(44, "ChildContent", (RenderFragment)(boite =>
                {
                    boite.AddContent(45, (MarkupString)MT003_boiteJauneContenu.Localized);
                }));
                zone.CloseComponent();
                zone.AddMarkupContent(46, "\r\n\r\n    ");

                // This Mot variant receives both a word and a text, while the Oeil and
                // ServicesPrehospitaliers variants below receive only their Type, so anything they
                // display comes from Precision itself.
                zone.OpenComponent<Precision>(47);
                zone.AddComponentParameter(48, "Type", Precision.TypePrecision.Mot);
                zone.AddComponentParameter(49, "Mot", MT003_precisionMot.Localized);
                zone.AddComponentParameter(50, "Texte", MT003_precisionTexte.Localized);
                zone.CloseComponent();
                zone.AddMarkupContent(51, "\r\n\r\n    ");

                zone.OpenComponent<Precision>(52);
                zone.AddComponentParameter(53, "Type", Precision.TypePrecision.Oeil);
                zone.CloseComponent();
                zone.AddMarkupContent(54, "\r\n    ");

                zone.OpenComponent<Precision>(55);
                zone.AddComponentParameter(56, "Type", Precision.TypePrecision.ServicesPrehospitaliers);
                zone.CloseComponent();
            }));
            // Closes the ZoneContenu opened above; every Open call needs a matching Close on the
            // same builder for the render tree to be well formed.
            builder.CloseComponent();
        }
    }
}
