/*
 * Renders a fixed, read-only page by writing the Blazor render tree by hand instead of using a
 * .razor template. The page shows a title, a bracketed note, a first yellow box, an intervention
 * heading, a numbered list that starts at 6, a second yellow box, a waiting-for-help block and two
 * dialogs. Every visible string comes from the injected ILocalizationResourceManager through the
 * LocalizedString properties built in the constructor. Each of those lookups runs only when
 * BuildRenderTree reads Localized, which happens after Blazor has filled the [Inject] properties.
 */
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Extensions.Localization;
using Secourisme.Components.Composants;
using Microsoft.Maui.Storage;
using Secourisme.Components.Layout;
using Secourisme.Data;
using static System.Net.Mime.MediaTypeNames;

namespace Secourisme.Components.Pages.Medical.Conscient.AppSec
{
    /// <summary>
    /// Registers the component with the router at this exact path. The route has no parameters, so
    /// the page takes no input from the URL and always renders the same structure.
    /// </summary>
    [Route("/M050_ConASIntoxTravailFin")]
    public class M050_ConASIntoxTravailFin : ComponentBase
    {
        // ℹ️ Localisation sous Razor
        // https://learn.microsoft.com/en-us/aspnet/core/blazor/globalization-localization?view=aspnetcore-8.0#language-resource-files-and-strings

        // Localisation
        [Inject] private IStringLocalizer<Resources.Languages.Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        [Inject] DBContext _context { get; set; }
        /// <summary>
        /// This is the single source of every string on the page. It is read only inside the
        /// LocalizedString lambdas, so it must be set before the first render; Blazor's property
        /// injection does that after the constructor returns.
        /// </summary>
        [Inject] ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] NavigationManager _navigationManager { get; set; }


        // __ Localisation ___________________________________________________
        public LocalizedString M050_titre { get; }
        public LocalizedString M050_precision { get; }
        public LocalizedString M050_boiteJaune1Titre { get; }
        public LocalizedString M050_boiteJaune1Contenu { get; }
        public LocalizedString M050_soustitre { get; }
		public LocalizedString M050_zoneblancContenu { get; }


        public LocalizedString M050_boiteJaune2Titre { get; }
        public LocalizedString M050_boiteJaune2Contenu { get; }

        /// <summary>
        /// These two strings fill the dialog registered with Id "modaleCyanure" near the end of
        /// BuildRenderTree.
        /// </summary>
        public LocalizedString M050_modaleCyanureTitre { get; }
        public LocalizedString M050_modaleCyanureContenu { get; }

        /// <summary>
        /// Each LocalizedString wraps a lambda instead of a looked-up value. While the constructor
        /// runs, the [Inject] properties are still null, so calling _resourceManager here would
        /// fail. The lambda defers the lookup until Localized is read during rendering.
        /// </summary>
        public M050_ConASIntoxTravailFin()
        {

            // "Commun_ConscAS-titre" is also read by M051 and M052 below, so changing that
            // resource text changes the title of all three pages.
            M050_titre = new LocalizedString(() =>
            {
                // If the manager returns null for a key, the empty string is used instead, so the
                // render tree never receives a null content value.
                return _resourceManager["Commun_ConscAS-titre"] ?? "";
            });
            M050_precision = new LocalizedString(() =>
            {
                return _resourceManager["M050_ConASIntoxTravailFin-precision"] ?? "";
            });
            M050_boiteJaune1Titre = new LocalizedString(() =>
            {
                return _resourceManager["Commun_MedASIntoxTravailFin-boitejaune1-titre"] ?? "";
            });
            M050_boiteJaune1Contenu = new LocalizedString(() =>
            {
                return _resourceManager["Commun_MedASIntoxTravailFin-boitejaune1-contenu"] ?? "";
            });
            M050_soustitre = new LocalizedString(() =>
            {
                return _resourceManager["Commun-intervention"] ?? "";
            });
            M050_zoneblancContenu = new LocalizedString(() =>
            {
                return _resourceManager["Commun_MedASIntoxTravailFin-zoneblanc-contenu"] ?? "";
            });


            M050_boiteJaune2Titre = new LocalizedString(() =>
            {
                return _resourceManager["Commun_MedASIntoxTravailFin-boitejaune2-titre"] ?? "";
            });
            M050_boiteJaune2Contenu = new LocalizedString(() =>
            {
                return _resourceManager["Commun_MedASIntoxTravailFin-boitejaune2-contenu"] ?? "";
            });

            M050_modaleCyanureTitre = new LocalizedString(() =>
            {
                return _resourceManager["ModaleCyanure-titre"] ?? "";
            });
            M050_modaleCyanureContenu = new LocalizedString(() =>
            {
                return _resourceManager["ModaleCyanure-contenu"] ?? "";
            });

        }

        /// <summary>
        /// Sequence numbers must be constant literals that increase in source order. Blazor's diff
        /// matches nodes between renders by these numbers, so inserting an element means
        /// renumbering what follows rather than reusing a number. The nested lambdas continue the
        /// outer count, so no number repeats anywhere in the method.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePage>(0);
            // This identifier string is handed to TitrePage as the nomPage parameter exactly as
            // written.
            builder.AddComponentParameter(1, "nomPage", "M050_ConASIntoxTravailFin // b57.1");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre =>
            {
                // The cast to MarkupString inserts the resource text as raw HTML, so tags inside
                // the translation render as elements instead of being escaped.
                titre.AddContent(3, (MarkupString)M050_titre.Localized);
            }));
            builder.CloseComponent();
            // Literal whitespace between siblings reproduces what a .razor template would emit and
            // keeps spacing between inline elements the same.
            builder.AddMarkupContent(4, "\r\n\r\n");

            // Everything after the title is nested inside ZoneContenu through its ChildContent
            // fragment. The matching CloseComponent at the end of the method must stay last.
            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(contenu =>
            {
                contenu.OpenComponent<Precision>(7);
                contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
                contenu.AddComponentParameter(9, "Texte", M050_precision.Localized);
                contenu.CloseComponent();
                contenu.AddMarkupContent(10, "\r\n\r\n    ");

                contenu.OpenComponent<BoiteJaune>(11);
                contenu.AddComponentParameter(12, "Type", BoiteJaune.TypeBoiteJaune.H2);
                contenu.AddComponentParameter(13, "Titre", M050_boiteJaune1Titre.Localized);
                contenu.AddAttribute(14, "ChildContent", (RenderFragment)(boite1 =>
                {
                    boite1.AddContent(15, (MarkupString)M050_boiteJaune1Contenu.Localized);
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(16, "\r\n\r\n    ");

                contenu.OpenElement(17, "h2");
                contenu.AddAttribute(18, "class", "app-fs-4");
                // Here the subtitle is passed as a plain string, not as MarkupString, so Blazor
                // HTML-encodes it and any tags in that resource would show as text.
                contenu.AddContent(19, M050_soustitre.Localized);
                contenu.CloseElement();
                contenu.AddMarkupContent(20, "\r\n\r\n    ");

                contenu.OpenComponent<ZoneFondBlanc>(21);
                contenu.AddAttribute(22, "ChildContent", (RenderFragment)(zone =>
                {
                    zone.OpenElement(23, "ol");
                    // start="6" makes the browser number the list from 6. Any li elements that the
                    // raw markup below contains are numbered 6, 7 and so on.
                    zone.AddAttribute(24, "start", "6");
                    zone.AddContent(25, (MarkupString)M050_zoneblancContenu.Localized);
                    zone.CloseElement();
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(26, "\r\n\r\n    ");

                contenu.OpenComponent<BoiteJaune>(27);
                contenu.AddComponentParameter(28, "Type", BoiteJaune.TypeBoiteJaune.H2);
                contenu.AddComponentParameter(29, "Titre", M050_boiteJaune2Titre.Localized);
                contenu.AddAttribute(30, "ChildContent", (RenderFragment)(boite2 =>
                {
                    boite2.AddContent(31, (MarkupString)M050_boiteJaune2Contenu.Localized);
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(32, "\r\n\r\n    ");

                // No parameters are passed, so what this block shows depends entirely on the
                // EnAttendantSecours component itself.
                contenu.OpenComponent<EnAttendantSecours>(33);
                contenu.CloseComponent();
                contenu.AddMarkupContent(34, "\r\n\r\n    ");

                contenu.OpenComponent<Modale>(35);
                contenu.AddComponentParameter(36, "Type", Modale.TypeModale.Base);
                // The fixed Id identifies this dialog instance among the two Modale components on
                // the page.
                contenu.AddComponentParameter(37, "Id", "modaleCyanure");
                contenu.AddComponentParameter(38, "Titre", M050_modaleCyanureTitre.Localized);
                contenu.AddAttribute(39, "ChildContent", (RenderFragment)(modale =>
                {
                    modale.AddContent(40, (MarkupString)M050_modaleCyanureContenu.Localized);
                }));
                contenu.CloseComponent();
                contenu.AddMarkupContent(41, "\r\n    ");

                contenu.OpenComponent<Modale>(42);
                // Only the Type is passed to this dialog; unlike the first dialog, it receives no
                // title, Id or child content from this page.
                contenu.AddComponentParameter(43, "Type", Modale.TypeModale.Decontamination);
                contenu.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
