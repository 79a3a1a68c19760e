/*
 * Renders the app's opening notice page from hand-built render-tree calls: a localized title, a
 * language toggle, the notice text with an inserted link value, and a checkbox plus submit button
 * for accepting the terms. Every visible string comes from a LocalizedString whose lambda queries
 * the injected resource manager at the moment the page renders. Choosing a language updates the
 * resource manager's culture, saves the culture name in MAUI Preferences, calls a JavaScript
 * function and then forces a full reload. Ticking the box asks JavaScript to enable the button,
 * which starts disabled; submitting the form saves the acceptance flag and hands navigation to
 * JavaScript.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Microsoft.Maui.Storage;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

#pragma warning disable BL0999
namespace Secourisme.Components.Pages.Commun
{
    /// <summary>
    /// Routed page that uses OuvertureLayout instead of the app's regular layout.
    /// </summary>
    [Route("/C000_Ouverture")]
    [Layout(typeof(OuvertureLayout))]
    public class C000_Ouverture : ComponentBase
    {
        [Inject] IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TitrePageSsLang>(0);
            builder.AddComponentParameter(1, "nomPage", "C000_Ouverture");
            // Sequence number 3 belongs to this fragment's own builder, so it does not clash with
            // the outer numbers 0–2; the localized text is read each time the fragment renders.
            RenderFragment titre = b => b.AddContent(3, new MarkupString(H007_titre.Localized));
            builder.AddAttribute(2, "ChildContent", titre);
            builder.CloseComponent();

            RenderFragment contenu = b =>
            {
                b.OpenComponent<ToggleLang>(7);
                b.AddComponentParameter(8, "Version", ToggleLang.TypeToggleLang.Longue);
                // Hands the toggle the process-wide default UI culture as its current selection.
                b.AddComponentParameter(9, "Culture", System.Globalization.CultureInfo.DefaultThreadCurrentUICulture);
                // AfterLangUpdate runs once the toggle reports the culture the user picked.
                b.AddComponentParameter(10, "AfterUpdate", EventCallback.Factory.Create<System.Globalization.CultureInfo>(this, AfterLangUpdate));
                b.AddComponentParameter(11, "CssClass", "py-2 px-3 btn-outline-dark mb-4 app-fs-1");
                b.CloseComponent();

                b.OpenElement(13, "div");
                b.AddAttribute(14, "class", "avisImp");
                // The notice text is used as a format string, with the URL resource substituted at
                // index {0}; any other literal braces in the translation would have to be escaped
                // for string.Format to succeed.
                b.AddContent(15, new MarkupString(string.Format(H007_contenu.Localized, H007_url.Localized)));
                b.CloseElement();

                b.OpenElement(17, "div");
                b.AddAttribute(18, "id", "divConditions");
                b.OpenElement(19, "form");
                b.AddAttribute(20, "id", "confirmation");
                b.AddAttribute(21, "data-ajax", "true");
                b.AddAttribute(22, "action", "index.html");
                // Submitting the form runs AccepterConditions, which saves the acceptance and
                // starts navigation.
                b.AddAttribute(23, "onsubmit", EventCallback.Factory.Create<EventArgs>(this, AccepterConditions));
                b.AddAttribute(24, "method", "post");

                b.OpenElement(25, "div");
                b.AddAttribute(26, "class", "d-flex my-4");
                b.OpenElement(27, "input");
                b.AddAttribute(28, "type", "checkbox");
                b.AddAttribute(29, "class", "form-check-input me-2 rounded-0 app-fs-4 btn-success");
                b.AddAttribute(30, "id", "checkboxConditions");
                // The handler takes no arguments, so the MouseEventArgs from the click are
                // dropped; this click is the only path that can enable the submit button.
                b.AddAttribute(31, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CheckboxChange));
                b.CloseElement();
                b.OpenElement(33, "label");
                b.AddAttribute(34, "for", "checkboxConditions");
                b.AddAttribute(35, "class", "form-check-label ms-1 fw-medium pt-1");
                b.AddContent(36, new MarkupString(H007_attestation.Localized));
                b.CloseElement();
                b.CloseElement();

                b.OpenElement(38, "div");
                b.AddAttribute(39, "class", "boutonConfirmation");
                b.OpenElement(40, "button");
                b.AddAttribute(41, "id", "btnConditions");
                b.AddAttribute(42, "type", "submit");
                b.AddAttribute(43, "class", "btn btn-success p-2 px-4 app-fs-3 fw-medium rounded-0 w-100");
                // The button is written with a bare disabled attribute, and only the JavaScript
                // called from CheckboxChange can enable it, so the form cannot be submitted until
                // the box has been clicked.
                b.AddAttribute(44, "disabled");
                b.AddContent(45, new MarkupString(H007_attestationbtn.Localized));
                b.CloseElement();
                b.CloseElement();

                b.CloseElement();
                b.CloseElement();
            };
            builder.OpenComponent<ZoneContenu>(5);
            builder.AddAttribute(6, "ChildContent", contenu);
            builder.CloseComponent();
        }

        #region Code à intégrer dans chaque L0xx_fichier.razor
        //Variables

        public LocalizedString H007_titre { get; }
        public LocalizedString H007_contenu { get; }
        public LocalizedString H007_attestation { get; }
        public LocalizedString H007_attestationbtn { get; }
        public LocalizedString H007_url { get; }

        //Méthodes
        public C000_Ouverture()
        {
            // The lambdas capture this and are evaluated only when Localized is read, so
            // _resourceManager, which is still null while the constructor runs, has been injected
            // by then; a missing key yields an empty string.
            H007_titre = new LocalizedString(() => _resourceManager["H007_AvisImp-titre"] ?? "");
            H007_contenu = new LocalizedString(() => _resourceManager["H007_AvisImp-contenu"] ?? "");
            H007_attestation = new LocalizedString(() => _resourceManager["H007_AvisImp-attestation"] ?? "");
            H007_attestationbtn = new LocalizedString(() => _resourceManager["H007_AvisImp-attestationbtn"] ?? "");
            H007_url = new LocalizedString(() => _resourceManager["URL_ManuelSecourismeEnMilieuDeTravail"] ?? "");

        }

        //Actions à la mise à jour de la méthode AfterLangUpdate
        private async void AfterLangUpdate(System.Globalization.CultureInfo culture)
        {
            // Setting the culture here makes every later LocalizedString lookup return text in the
            // new language.
            _resourceManager.CurrentCulture = culture;
            // Saves the culture name, e.g. "fr-CA", under "blazorCulture" so the choice persists
            // after the app restarts.
            Preferences.Default.Set("blazorCulture", culture.Name);

            // Awaited so the JavaScript call finishes before the reload below.
            await JSRuntime.InvokeVoidAsync("setLocalLang", culture.Name);
            // forceLoad true reloads the current URI completely, so the whole page is rebuilt in
            // the new language; being async void, any exception here cannot be caught by a caller.
            _navigationManager.NavigateTo(_navigationManager.Uri, true);
        }

        #endregion

        #region Code spécifique à la page
        //Action à la mise à jour de la checkbox pour athiber le bouton
        private async void CheckboxChange()
        {
            // The JavaScript function called here is the only code that enables btnConditions.
            await JSRuntime.InvokeVoidAsync("checkboxConditionsActiverBtn");
        }
        private void AccepterConditions()
        {
            // The acceptance is stored as the string "true", not as a boolean.
            Preferences.Default.Set("conditionsUtilisation", "true");
            // The returned task is not awaited, so this method returns before the JavaScript
            // navigation finishes.
            this.JSRuntime.InvokeVoidAsync("naviguerOuverture");
        }
        #endregion
    }
}
