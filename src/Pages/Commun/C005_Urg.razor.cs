/*
 * Renders a page that shows phone contacts as call buttons. A fixed set is built and sorted at
 * initialization, followed by contacts loaded from the database and any the user adds through a
 * modal form. The render tree is built by hand: BuildRenderTree wraps RenduContenu, which renders
 * each contact through RenduBoutonAppel and renders the modal, whose form body comes from
 * RenduFormulaire. The state shared across renders is the contact being edited, the erreurNumero
 * text and the two contact lists. AjouterContact and ViderModale reset the first two and
 * re-render, while HandleContactSupprime rebuilds the custom list. Focus handling, closing the
 * modal and showing or hiding messages go to page scripts through JSRuntime.
 */
using LocalizationResourceManager.Maui;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Composants.Entites;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using Microsoft.Extensions.Localization;
using System.Linq.Expressions;
using System.Text.RegularExpressions;

namespace Secourisme.Components.Pages.Commun
{
    /// <summary>
    /// The component answers the /C005_Urg route and builds its markup in C# instead of a Razor
    /// template, so every element, attribute and sequence number below is written out explicitly
    /// and must stay unique within its builder or region.
    /// </summary>
    [Route("/C005_Urg")]
    public class C005_Urg : ComponentBase
    {
        //! * Localisations.

        public LocalizedString C005_titre { get; }
        public LocalizedString C005_precision_mot { get; }
        public LocalizedString C005_precision_texte { get; }
        public LocalizedString C005_bouton { get; }
        public LocalizedString C005_antipoison { get; }
        public LocalizedString C005_cnesst { get; }
        public LocalizedString C005_gardecot { get; }
        public LocalizedString C005_hydro { get; }
        public LocalizedString C005_infosante { get; }
        public LocalizedString C005_modaletitre { get; }
        public LocalizedString C005_modalenom { get; }
        public LocalizedString C005_modalenumero { get; }
        public LocalizedString C005_modaleformat { get; }
        public LocalizedString C005_modalerequismsg { get; }
        public LocalizedString C005_modalevalidmsg { get; }
        public LocalizedString C005_modaleannuler { get; }
        public LocalizedString C005_modaleajout { get; }

        public LocalizedString accessibilite_fermerModale { get; }
        public LocalizedString accessibilite_effacer_status { get; }


        //! * Variables.

        // Liste des anciens contacts.
        public List<AncienContact> ContactsAnciens { get; set; }

        // Liste des contacts rajoutés par l'utilisateur.
        public List<Contact> ContactsCustom { get; set; } = new List<Contact>();

        // Liste des contacts non modifiables.
        public List<Contact> ContactsBase { get; set; } = new List<Contact>();

        // Contient la localStorage.
        public string localStorage { get; set; }

        // Contact créé par l'utilisateur.
        Contact contact = new Contact();

        // Contient les erreurs.
        public string erreurNumero = "";


        //! * Constructeurs.

        public C005_Urg()
        {
            // Each lambda reads _resourceManager only when Localized is read. This matters because
            // injected properties are assigned after the constructor has run, so reading the
            // manager directly at this point would find it null. A key with no resource yields an
            // empty string through the ?? fallback.
            accessibilite_fermerModale = new LocalizedString(() => _resourceManager["accessibilite-fermerModale"] ?? "");
            
            C005_titre = new LocalizedString(() => _resourceManager["C005_Urg-titre"] ?? "");
            C005_precision_mot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            C005_precision_texte = new LocalizedString(() => _resourceManager["C005_Urg-precision-texte"] ?? "");
            C005_bouton = new LocalizedString(() => _resourceManager["C005_Urg-bouton"] ?? "");
            C005_antipoison = new LocalizedString(() => _resourceManager["C005_Urg-antipoison"] ?? "");
            C005_cnesst = new LocalizedString(() => _resourceManager["C005_Urg-cnesst"] ?? "");
            C005_gardecot = new LocalizedString(() => _resourceManager["C005_Urg-gardecot"] ?? "");
            C005_hydro = new LocalizedString(() => _resourceManager["C005_Urg-hydro"] ?? "");
            C005_infosante = new LocalizedString(() => _resourceManager["C005_Urg-infosante"] ?? "");
            C005_modaletitre = new LocalizedString(() => _resourceManager["C005_Urg-modaletitre"] ?? "");
            C005_modalenom = new LocalizedString(() => _resourceManager["C005_Urg-modalenom"] ?? "");
            C005_modalenumero = new LocalizedString(() => _resourceManager["C005_Urg-modalenumero"] ?? "");
            C005_modalerequismsg = new LocalizedString(() => _resourceManager["C005_Urg-modalerequismsg"] ?? "");
            C005_modalevalidmsg = new LocalizedString(() => _resourceManager["C005_Urg-modalevalidmsg"] ?? "");
            C005_modaleannuler = new LocalizedString(() => _resourceManager["C005_Urg-modaleannuler"] ?? "");
            C005_modaleajout = new LocalizedString(() => _resourceManager["C005_Urg-modaleajout"] ?? "");

            accessibilite_effacer_status = new LocalizedString(() => _resourceManager["accessibilite_boutonappel_effacer_status"] ?? "");
        }


        //! * Rendu de la page.

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            //? Titre de la page.
            builder.OpenComponent<TitrePage>(0);
            // nomPage receives the route name as a plain string. The title is cast to
            // MarkupString, so any HTML in the resource text is emitted unescaped.
            builder.AddComponentParameter(1, "nomPage", "C005_Urg");
            builder.AddComponentParameter(2, "ChildContent", (RenderFragment)(titre =>
            {
                titre.AddContent(3, (MarkupString)C005_titre.Localized);
            }));
            builder.CloseComponent();

            //? Contenu de la page.
            builder.OpenComponent<ZoneContenu>(4);
            // RenduContenu is passed as a method group cast to RenderFragment, so ZoneContenu
            // invokes it with its own builder. That is why the sequence numbers inside
            // RenduContenu can start over at 0.
            builder.AddComponentParameter(5, "ChildContent", (RenderFragment)RenduContenu);
            builder.CloseComponent();
        }

        private void RenduContenu(RenderTreeBuilder contenu)
        {
            //? Contacts de base.
            contenu.OpenElement(0, "div");
            contenu.AddAttribute(1, "id", "contacts");
            contenu.OpenElement(2, "ul");
            contenu.AddAttribute(3, "class", "list-unstyled");
            // ContactsBase starts as an empty list and is filled only after the database load in
            // OnInitializedAsync. If that load has to wait, an earlier render shows this list
            // empty.
            foreach (var contactBase in ContactsBase)
            {
                contenu.OpenElement(4, "li");
                // OpenRegion gives each iteration its own sequence space, so RenduBoutonAppel can
                // number from 0 without clashing with the numbers used here. No key is set, so on
                // re-render the buttons are matched to list entries by position.
                contenu.OpenRegion(5);
                // An empty Nom selects SansNom. Of the fixed entries, only the one built with
                // string.Empty gets it, and the rest use Base.
                RenduBoutonAppel(contenu,
                    string.IsNullOrEmpty(contactBase.Nom) ? BoutonAppel.TypeBoutonAppel.SansNom : BoutonAppel.TypeBoutonAppel.Base,
                    contactBase);
                contenu.CloseRegion();
                contenu.CloseElement();
            }
            contenu.CloseElement();
            contenu.CloseElement();

            //? Contacts ajoutés par l'utilisateur.
            if (ContactsCustom.Count > 0)
            {
                contenu.OpenElement(6, "div");
                contenu.AddAttribute(7, "id", "contactsAjoutes");
                contenu.AddAttribute(8, "aria-live", "off");
                contenu.AddAttribute(9, "class", "mb-3");
                contenu.AddMarkupContent(10, "<hr>");
                contenu.OpenElement(11, "ul");
                contenu.AddAttribute(12, "class", "list-unstyled");
                foreach (var contactCustom in ContactsCustom)
                {
                    contenu.OpenElement(13, "li");
                    contenu.OpenRegion(14);
                    // The same empty-name rule as for the fixed contacts applies here, picking
                    // SansNomCustom or Custom.
                    RenduBoutonAppel(contenu,
                        string.IsNullOrEmpty(contactCustom.Nom) ? BoutonAppel.TypeBoutonAppel.SansNomCustom : BoutonAppel.TypeBoutonAppel.Custom,
                        contactCustom);
                    contenu.CloseRegion();
                    contenu.CloseElement();
                }
                contenu.CloseElement();
                contenu.CloseElement();
            }

            // The live region is fixed markup with no content from C#. HandleContactSupprime hands
            // its announcement text to the script InjecterMsgLive instead of rendering it here.
            contenu.AddMarkupContent(15, "<div id=\"msgLive\" class=\"visually-hidden\" aria-live=\"assertive\" role=\"status\"></div>");

            //? Précision.
            contenu.OpenComponent<Precision>(16);
            contenu.AddComponentParameter(17, "CssClass", "mt-3");
            contenu.AddComponentParameter(18, "Type", Precision.TypePrecision.Mot);
            contenu.AddComponentParameter(19, "Mot", C005_precision_mot.Localized);
            contenu.AddComponentParameter(20, "Texte", C005_precision_texte.Localized);
            contenu.CloseComponent();

            //? Bouton d'ouverture de la modale.
            contenu.OpenElement(21, "button");
            contenu.AddAttribute(22, "id", "btnAjouterContact");
            contenu.AddAttribute(23, "class", "mt-2 app-btn app-btn-ajouter-numero app-icone-plus-noir bg-white border-0 fw-bold focus");
            contenu.AddAttribute(24, "data-bs-toggle", "modal");
            contenu.AddAttribute(25, "data-bs-target", "#modaleAjout");
            contenu.AddAttribute(26, "aria-haspopup", "dialog");
            contenu.AddContent(27, C005_bouton.Localized);
            contenu.CloseElement();

            //? Modale d'ajout.
            contenu.OpenElement(28, "div");
            contenu.AddAttribute(29, "class", "modal");
            contenu.AddAttribute(30, "id", "modaleAjout");
            contenu.AddAttribute(31, "tabindex", "-1");
            contenu.AddAttribute(32, "role", "dialog");
            contenu.AddAttribute(33, "aria-labelledby", "modale-titre");
            contenu.AddAttribute(34, "aria-hidden", "true");
            contenu.OpenElement(35, "div");
            contenu.AddAttribute(36, "class", "modal-dialog modal-sm modal-dialog-centered");
            contenu.AddAttribute(37, "role", "document");
            contenu.OpenElement(38, "div");
            contenu.AddAttribute(39, "class", "modal-content");

            contenu.OpenElement(40, "div");
            contenu.AddAttribute(41, "class", "modal-header bg-success");
            contenu.OpenElement(42, "h2");
            contenu.AddAttribute(43, "class", "mb-0 text-white app-fs-4");
            contenu.AddAttribute(44, "id", "modale-titre");
            contenu.AddContent(45, C005_modaletitre.Localized);
            contenu.CloseElement();
            contenu.OpenElement(46, "button");
            contenu.AddAttribute(47, "type", "button");
            contenu.AddAttribute(48, "class", "btn-close");
            contenu.AddAttribute(49, "data-bs-dismiss", "modal");
            contenu.AddAttribute(50, "aria-label", accessibilite_fermerModale.Localized);
            // The close button both dismisses through data-bs-dismiss and runs ViderModale, which
            // clears erreurNumero and the model so that the next opening starts empty.
            contenu.AddAttribute(51, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViderModale));
            contenu.CloseElement();
            contenu.CloseElement();

            // Model is the current contact. When ViderModale or AjouterContact replaces contact,
            // EditForm receives a new model on the next render and builds a new EditContext, which
            // drops earlier validation state. ChildContent ignores its EditContext argument and
            // returns RenduFormulaire.
            contenu.OpenComponent<EditForm>(52);
            contenu.AddComponentParameter(53, "Model", contact);
            contenu.AddComponentParameter(54, "ChildContent", (RenderFragment<EditContext>)(editContext => RenduFormulaire));
            contenu.CloseComponent();

            contenu.CloseElement();
            contenu.CloseElement();
            contenu.CloseElement();
        }

        private void RenduFormulaire(RenderTreeBuilder formulaire)
        {
            // DataAnnotationsValidator checks contact against the data annotations on its type
            // whenever the form is validated. ValidationSummary lists the resulting messages above
            // the fields.
            formulaire.OpenComponent<DataAnnotationsValidator>(0);
            formulaire.CloseComponent();
            formulaire.OpenComponent<ValidationSummary>(1);
            formulaire.CloseComponent();

            formulaire.OpenElement(2, "div");
            formulaire.AddAttribute(3, "class", "modal-body");
            formulaire.AddAttribute(4, "id", "modale-contenu");

            //? Champ du nom.
            formulaire.OpenElement(5, "div");
            formulaire.AddAttribute(6, "class", "mb-3");
            formulaire.OpenElement(7, "label");
            formulaire.AddAttribute(8, "for", "m-nom");
            formulaire.AddAttribute(9, "class", "form-label fw-medium");
            formulaire.AddContent(10, C005_modalenom.Localized);
            formulaire.AddMarkupContent(11, "<span class=\"visually-hidden\"> ! </span>");
            formulaire.CloseElement();
            formulaire.OpenComponent<InputText>(12);
            formulaire.AddComponentParameter(13, "id", "m-nom");
            formulaire.AddComponentParameter(14, "autocomplete", "off");
            formulaire.AddComponentParameter(15, "class", "form-control rounded-0");
            // Value, ValueChanged and ValueExpression together do the work of @bind-Value.
            // InputText needs ValueExpression to identify the field and throws without it.
            // InputText writes its value on the browser's change event, so contact.Nom updates
            // when the field is left, not on each keystroke.
            formulaire.AddComponentParameter(16, "Value", contact.Nom);
            formulaire.AddComponentParameter(17, "ValueChanged", EventCallback.Factory.Create<string>(this, valeur => contact.Nom = valeur));
            formulaire.AddComponentParameter(18, "ValueExpression", (Expression<Func<string>>)(() => contact.Nom));
            formulaire.CloseComponent();
            formulaire.CloseElement();

            //? Champ du numéro.
            formulaire.OpenElement(19, "div");
            formulaire.AddAttribute(20, "class");
            formulaire.OpenElement(21, "label");
            formulaire.AddAttribute(22, "for", "m-numero");
            formulaire.AddAttribute(23, "class", "form-label fw-medium requis");
            formulaire.AddContent(24, C005_modalenumero.Localized);
            formulaire.CloseElement();
            formulaire.OpenComponent<InputText>(25);
            // oninput is not a parameter of InputText, so InputText passes it through as an extra
            // attribute on the input element. Each keystroke therefore runs CacherErreurs, while
            // contact.Numero only updates on change.
            formulaire.AddComponentParameter(26, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, CacherErreurs));
            formulaire.AddComponentParameter(27, "id", "m-numero");
            // A spaced long number such as "1 800 463-5060" is exactly 14 characters, so it fits
            // this limit.
            formulaire.AddComponentParameter(28, "maxlength", "14");
            formulaire.AddComponentParameter(29, "autocomplete", "off");
            formulaire.AddComponentParameter(30, "class", "form-control rounded-0");
            formulaire.AddComponentParameter(31, "aria-required", "true");
            formulaire.AddComponentParameter(32, "aria-describedby", "m-numero-err");
            formulaire.AddComponentParameter(33, "Value", contact.Numero);
            formulaire.AddComponentParameter(34, "ValueChanged", EventCallback.Factory.Create<string>(this, valeur => contact.Numero = valeur));
            formulaire.AddComponentParameter(35, "ValueExpression", (Expression<Func<string>>)(() => contact.Numero));
            formulaire.CloseComponent();
            // Both message paragraphs are always rendered hidden with d-none. In C#, their display
            // changes only through the script calls made in AjouterContact and CacherErreurs.
            formulaire.OpenElement(36, "p");
            formulaire.AddAttribute(37, "aria-hidden", "true");
            formulaire.AddAttribute(38, "hidden");
            formulaire.AddAttribute(39, "id", "messageNumeroRequis");
            formulaire.AddAttribute(40, "class", "p-1 text-danger validation-message d-none");
            formulaire.AddContent(41, C005_modalerequismsg.Localized);
            formulaire.CloseElement();
            formulaire.OpenElement(42, "p");
            formulaire.AddAttribute(43, "aria-hidden", "true");
            formulaire.AddAttribute(44, "hidden");
            formulaire.AddAttribute(45, "id", "messageNumeroInvalide");
            formulaire.AddAttribute(46, "class", "p-1 text-danger validation-message d-none");
            formulaire.AddContent(47, C005_modalevalidmsg.Localized);
            formulaire.CloseElement();
            // This paragraph is the target of the number field's aria-describedby and exists only
            // while erreurNumero is non-empty. Its text is rendered as raw markup through
            // MarkupString. Example: a rejected number sets erreurNumero to the invalid-number
            // text, the component re-renders once the click handler's synchronous part returns,
            // and the paragraph appears.
            if (erreurNumero != "")
            {
                formulaire.OpenElement(48, "p");
                formulaire.AddAttribute(49, "id", "m-numero-err");
                formulaire.AddAttribute(50, "class", "d-none");
                formulaire.AddContent(51, (MarkupString)erreurNumero);
                formulaire.CloseElement();
            }
            formulaire.CloseElement();
            formulaire.CloseElement();

            //? Boutons de la modale.
            formulaire.OpenElement(52, "div");
            formulaire.AddAttribute(53, "class", "modal-footer justify-content-center");
            formulaire.OpenElement(54, "button");
            formulaire.AddAttribute(55, "type", "button");
            formulaire.AddAttribute(56, "class", "btnCancel btn btn-outline-success rounded-0 app-fs-2 fw-medium px-4 py-2 mx-2");
            formulaire.AddAttribute(57, "data-bs-dismiss", "modal");
            // Cancel runs ViderModale, exactly as the close button in the header does.
            formulaire.AddAttribute(58, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViderModale));
            formulaire.AddAttribute(59, "aria-label", C005_modaleannuler.Localized);
            formulaire.AddContent(60, C005_modaleannuler.Localized);
            formulaire.CloseElement();
            formulaire.OpenElement(61, "button");
            // Because this is a submit button inside EditForm, a click both runs AjouterContact
            // through onclick and submits the form. With no submit callback supplied, EditForm's
            // submit runs validation, which feeds ValidationSummary. AjouterContact performs its
            // own regex check regardless of that validation.
            formulaire.AddAttribute(62, "type", "submit");
            formulaire.AddAttribute(63, "class", "btn btn-success rounded-0 app-fs-2 fw-medium px-4 py-2 mx-2");
            formulaire.AddAttribute(64, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AjouterContact));
            formulaire.AddAttribute(65, "aria-label", C005_modaleajout.Localized);
            formulaire.AddContent(66, C005_modaleajout.Localized);
            formulaire.CloseElement();
            formulaire.CloseElement();
        }

        /// <summary>
        /// Numbers 0 to 3 stay unique only because each caller wraps this call in OpenRegion.
        /// OnContactSupprime is wired to HandleContactSupprime for every contact, fixed ones
        /// included; whether it fires depends on BoutonAppel.
        /// </summary>
        private void RenduBoutonAppel(RenderTreeBuilder builder, BoutonAppel.TypeBoutonAppel type, Contact contactAffiche)
        {
            builder.OpenComponent<BoutonAppel>(0);
            builder.AddComponentParameter(1, "Type", type);
            builder.AddComponentParameter(2, "Contact", contactAffiche);
            builder.AddComponentParameter(3, "OnContactSupprime", EventCallback.Factory.Create<string>(this, HandleContactSupprime));
            builder.CloseComponent();
        }


        //! * Actions au rendu.

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // The focus script is set up once, after the first render. The modal and its opening
            // button are part of every render, so they already exist at that point.
            if (firstRender)
            {
                //? Faire la gestion du focus dans la modale.
                await JSRuntime.InvokeVoidAsync("GestionFocusModalContact");
            }
            await base.OnAfterRenderAsync(firstRender);
        }


        //! * Actions à l'initialisation.

        protected override async Task OnInitializedAsync()
        {
            // The load runs through ExecuteAsync, which swallows any exception. A failed read
            // therefore leaves ContactsCustom empty, and the page still shows the fixed contacts.
            await this.ExecuteAsync(async () => {
                //? Récupérer les contacts de la base de données.
                var customContacts = await _context.GetAllAsync<Contact>();
                //? Si des contacts sont récupérés.
                if (customContacts != null && customContacts.Any())
                {
                    //? Ajoute les contacts dans la liste ContactsCustom.
                    foreach (var dbContact in customContacts)
                    {
                        // Rows are appended to the list created by the property initializer, in
                        // the order GetAllAsync returns them; these are the entries shown below
                        // the hr.
                        ContactsCustom.Add(dbContact);
                    }
                }
            }, "");
                

            //? Créer les contacts de base.
            ContactsBase = new List<Contact>()
            {
                new Contact()
                {
                    // Every fixed entry has Id 0. Its Nom is the localized string read at
                    // initialization, so a later change of language does not rename these entries
                    // while the component lives. After the list is built, List.Sort orders it with
                    // Contact's default comparison, so the order on screen depends on how Contact
                    // compares and not on the order written here.
                    Id= 0,
                    Nom= string.Empty,
                    Numero = "911"
                },
                new Contact()
                {
                    Id= 0,
                    Nom= C005_antipoison.Localized,
                    Numero = "1 800 463-5060"
                },
                new Contact()
                {
                    Id= 0,
                    Nom= C005_cnesst.Localized,
                    Numero = "1 844 838-0808"
                },
                new Contact()
                {
                    Id= 0,
                    Nom= C005_gardecot.Localized,
                    Numero = "1 800 463-4393"
                },
                new Contact()
                {
                    Id= 0,
                    Nom= C005_hydro.Localized,
                    Numero = "1 800 790-2424"
                },
                new Contact()
                {
                    Id= 0,
                    Nom= C005_infosante.Localized,
                    Numero = "811"
                },
            };
            //? Tri la liste.
            ContactsBase.Sort();
        }

        /// <summary>
        /// Runs operation and discards any exception it raises. A null operation makes the await
        /// itself throw, and that exception is swallowed as well.
        /// </summary>
        private async Task ExecuteAsync(Func<Task> operation, string busyText = null)
        {
            try
            {
                await operation?.Invoke();
            }
            catch (Exception)
            {
            }
        }


        //! * Méthodes liées à la modale.
        private async void ViderModale()
        {
            //? Empêche la gestion du focus dans la modale.
            await JSRuntime.InvokeVoidAsync("MakeContactsAssertive", "false");

            //? Vide l'erreur.
            erreurNumero = "";
            //? Crée un 'contact' vide.
            contact = new Contact();
            //? Fermer la modaleAjout.
            await JSRuntime.InvokeVoidAsync("FermerModalContact");

            //? Fait en sorte que le focus retourne l'ouverture de la modale.
            await JSRuntime.InvokeVoidAsync("GestionFocusModalContact");
            //? Force le re-render pour vider le formulaire.
            StateHasChanged();
        }

        /// <summary>
        /// Runs through EventCallback as an async void method. Everything before its first await
        /// finishes before the callback's automatic re-render, so an erreurNumero set in either
        /// failure branch shows immediately. Example traces: "514 555-1234" matches regexNumeroLong
        /// through 514, the space, 555, the dash and 1234. "12" matches neither pattern. An empty
        /// or null number takes the required-number branch. "   " is not empty, so it reaches the
        /// patterns and fails as invalid. On success the contact is stored, listed and then
        /// replaced, so the listed object is no longer the form's model.
        /// </summary>
        private async void AjouterContact()
        {
            //? Gestion des erreurs liées au média 'contact'.
            if (!string.IsNullOrEmpty(contact.Numero))
            {
                //! !! Attention !! Meilleur regex trouvé pour la validation actuelle, garder jusqu'à nouvel ordre. ( ͡° ͜ʖ ͡°) !
                var regexNumeroLong = @"^1?[-\s\.]?[(]?[0-9]{3}[)]?[-\s\.]?[0-9]{3}[-\s\.]?[0-9]{4,6}";
                // Accepts exactly three digits, for example "911" or "811". Longer numbers go
                // through regexNumeroLong, such as "514 555-1234" or "1-800-463-5060".
                var regexNumeroCourt = @"^[0-9]{3}$";

                //? Valide le 'contact' créé par l'utilisateur.
                if (Regex.IsMatch(contact.Numero, regexNumeroLong) || Regex.IsMatch(contact.Numero, regexNumeroCourt))
                {
                    //? Empêche la gestion du focus dans la modale.
                    _ = JSRuntime.InvokeVoidAsync("MakeContactsAssertive", "true");

                    //? Ajoute le numéro à la base de données.
                    await _context.AddItemAsync(contact);
                    //? Ajout le contact dans la liste de contacts personnalisés.
                    ContactsCustom.Add(contact);
                    //? Vide l'erreur.
                    erreurNumero = "";
                    //? Crée un 'contact' vide.
                    contact = new Contact();
                    //? Fermer la modaleAjout.
                    await JSRuntime.InvokeVoidAsync("FermerModalContact");
                    //? Fait en sorte que le focus retourne l'ouverture de la modale.
                    await JSRuntime.InvokeVoidAsync("GestionFocusModalContact");
                    //? Force le re-render pour afficher la liste à jour.
                    StateHasChanged();
                }
                else
                {
                    //? Donne l'erreur si le 'contact' ne valide pas.
                    erreurNumero = C005_modalevalidmsg.Localized;
                    //? Affiche le message NumeroInvalide en lieu et place de NumeroRequis.
                    await JSRuntime.InvokeVoidAsync("AfficherMessageNumeroInvalide");
                }
            }
            else
            {
                //? Donne l'erreur si aucun numéro n'est renseigné.
                erreurNumero = C005_modalerequismsg.Localized;
                //? Afficher le message NumeroRequis.
                await JSRuntime.InvokeVoidAsync("AfficherMessageNumeroRequis");
            }
            
        }

        /// <summary>
        /// Runs on every input event of the number field. EventCallback re-renders after the
        /// handler's synchronous part, which has already cleared erreurNumero, so the m-numero-err
        /// paragraph is removed. HideErreurContact handles the message paragraphs, which sit
        /// outside the render tree's control.
        /// </summary>
        public async void CacherErreurs()
        {
            //? Vide l'erreur.
            erreurNumero = "";
            //? Cache les erreurs.
            await JSRuntime.InvokeVoidAsync("HideErreurContact");
        }

        /// <summary>
        /// Receives the contact's id as text from BoutonAppel's OnContactSupprime.
        /// </summary>
        private async void HandleContactSupprime(string idStr)
        {
            // Text that is not a decimal integer makes int.Parse throw before the list is touched.
            int id = int.Parse(idStr);
            // A new list replaces the old one and keeps every contact whose Id differs, so all
            // entries sharing that id go. For example, Ids 3, 5, 3 with "3" leave only 5. Only the
            // in-memory list changes here.
            ContactsCustom = ContactsCustom.Where(c => c.Id != id).ToList();
            // Rendering here happens before the script calls, so the deleted button is already
            // gone when focus moves and the announcement is made.
            StateHasChanged();

            // The announcement is not awaited, unlike the focus call that follows, so a failure
            // inside InjecterMsgLive goes unobserved.
            _ = JSRuntime.InvokeVoidAsync("InjecterMsgLive", accessibilite_effacer_status.Localized);

            await JSRuntime.InvokeVoidAsync("DonnerFocusBoutonAjoutContact");
        }


        //! * Injections requises.

        [Inject]
        private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }

        /// <summary>
        /// Every script call on the page goes through this runtime. The first call is made in
        /// OnAfterRenderAsync, after the page exists in the browser.
        /// </summary>
        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        /// <summary>
        /// Read once in OnInitializedAsync and written in AjouterContact. HandleContactSupprime
        /// does not use it.
        /// </summary>
        [Inject]
        private Data.DBContext _context { get; set; }

        /// <summary>
        /// Read lazily by the LocalizedString lambdas built in the constructor.
        /// </summary>
        [Inject]
        ILocalizationResourceManager _resourceManager { get; set; }

        [Inject]
        private NavigationManager _navigationManager { get; set; }
    }
}
