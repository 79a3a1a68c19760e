using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Composants.Entites;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using Microsoft.Maui.Storage;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Hamburger;

[Route("/H002_Recherche")]
[Route("/H002_Recherche/{prevRecherche}/{langue}")]
[Route("/H002_Recherche/{prevRecherche}/{resultParam}/{langue}")]
public class H002_Recherche : ComponentBase {
    
    /// <summary>
    /// Variables
    /// </summary>
    
    //contient la dernière recherche utilisateur si il y'en a une
    [Parameter] public string prevRecherche{ get; set; }
    
    //contient les identifiants d'une ou plusieurs pages les plus correspondante a la recherche de l'utilisateur
    [Parameter] public string resultParam{ get; set; }
    
    //indique la langue utilisé actuelle 
    [Parameter] public string langue{ get; set; }
    
    //Représente le text qui est saisie à l'utilisateur 
    public Rech Rech = new Rech();

    //Pour indiquer que la page n'a pas encore fait le rendu
    private bool firstRender = true; 

    //Pour savoir si l'utilisateur est rediriger par l'écran par défaut vers la nouvelle page 
    private bool memelangue = true;
    
    //Pour retourner le nombre de pages correspondante a la recherche de l'utilisateur
    int nbResultats;

    //Pour mettre un message d'erreur si le champ est empty à l'utilisateur
    private string erreurMsg = "";

    //Pour savoir lorsqu'une recherche est en cours
    private bool rechEnCours;
    
    //Permet de mettre le focus et selectionner le contenu dans le champs de recherche
    private InputText rechContenu;


    //LISTE DE MOTS INTERCHANGÉ PAR LA RECHERCHE
    private List<string> LISTE_NOIRE = new()
    {
        "an", "and", "au", "aux", "avec", "by", "ce", "ces", "cet", "cette", "dans", "de", "des", "du",
        "en", "et", "for", "from", "her", "his",
        "in", "into", "la", "le", "les",
        "ma", "me", "mes", "mon",
        "of", "ou", "our",
        "par",
        "sa", "se", "ses", "that", "the", "to",
        "une", "vos", "with"
    };

    // 2 listes de résultat de recherche pour séparer les mots clés entre protocole et technique
    List<ResultatRecherche> resultatsRechercheProtocoles = new List<ResultatRecherche>();
    List<ResultatRecherche> resultatsRechercheTechniques = new List<ResultatRecherche>();
    List<ResultatRecherche> resultatsRechercheAutres = new List<ResultatRecherche>();

    //Textes traduits de la page
    public LocalizedString H002_titre { get; }
    public LocalizedString H002_precision_recherche { get; }
    public LocalizedString H002_res_resultat { get; }
    public LocalizedString H002_res_resultats { get; }
    public LocalizedString H002_res_aucun { get; }
    public LocalizedString H002_res_fin { get; }
    public LocalizedString H002_protocoles { get; }
    public LocalizedString H002_techniques { get; }
    public LocalizedString H002_autres { get; }
    public LocalizedString H002_contenuRequis { get; }
    public LocalizedString H002_contenuLongueur { get; }
    public LocalizedString accessibilite_recherche_champ { get; }
    public LocalizedString accessibilite_recherche_aria_champ { get; }
    public LocalizedString accessibilite_recherche_aria_resultats { get; }
    public LocalizedString accessibilite_recherche_aria_btn { get; }
    public LocalizedString accessibilite_recherche_aria_btn_effacer { get; }

    public H002_Recherche()
    {
        // The lambdas read _resourceManager only when .Localized is called. The injected
        // properties are still unset while the constructor runs, so the lookup has to wait until
        // render time.
        H002_res_aucun = new LocalizedString(() => _resourceManager["H002_Recherche-aucun"] ?? "");
        H002_autres = new LocalizedString(() => _resourceManager["H002_Recherche-autres"] ?? "");
        H002_contenuLongueur = new LocalizedString(() => _resourceManager["H002_Recherche-erreur-longueur"] ?? "");
        H002_contenuRequis = new LocalizedString(() => _resourceManager["H002_Recherche-erreur-requis"] ?? "");
        H002_precision_recherche = new LocalizedString(() => _resourceManager["H002_Recherche-precision-recherche"] ?? "");
        H002_protocoles = new LocalizedString(() => _resourceManager["H002_Recherche-protocoles"] ?? "");
        H002_res_fin = new LocalizedString(() => _resourceManager["H002_Recherche-result-fin"] ?? "");
        H002_res_resultat = new LocalizedString(() => _resourceManager["H002_Recherche-resultat"] ?? "");
        H002_res_resultats = new LocalizedString(() => _resourceManager["H002_Recherche-resultats"] ?? "");
        H002_techniques = new LocalizedString(() => _resourceManager["H002_Recherche-techniques"] ?? "");
        H002_titre = new LocalizedString(() => _resourceManager["H002_Recherche-titre"] ?? "");
        accessibilite_recherche_champ = new LocalizedString(() => _resourceManager["accessibilite_recherche_champ"] ?? "");
        accessibilite_recherche_aria_champ = new LocalizedString(() => _resourceManager["accessibilite_recherche_aria_champ"] ?? "");
        accessibilite_recherche_aria_btn = new LocalizedString(() => _resourceManager["accessibilite_recherche_aria_bouton"] ?? "");
        accessibilite_recherche_aria_btn_effacer = new LocalizedString(() => _resourceManager["accessibilite_recherche_aria_bouton_effacer"] ?? "");
        accessibilite_recherche_aria_resultats = new LocalizedString(() => _resourceManager["accessibilite_recherche_aria_resultats"] ?? "");
    }

    //Initialise la page et reconstruit les résultats de la recherche précédente
    protected override async void OnInitialized() {
        nbResultats = 0;
       
        // On réaffiche la recherche précédente si l'utilisateur en a mis une
        Rech.Contenu = prevRecherche;

        // On passe à la nouvelle page que si la langue n'a pas changé 
        if (langue is not null && langue == Preferences.Get("blazorCulture", null))
        {
            // On effectue la recherche si un paramètre a été fourni
            if (resultParam is not null && prevRecherche is not null)
            {
                // Listes temporaires des résultats par catégorie
                resultatsRechercheProtocoles = new List<ResultatRecherche>();
                resultatsRechercheTechniques = new List<ResultatRecherche>();
                resultatsRechercheAutres = new List<ResultatRecherche>();
                var listeProtocoles     = new List<ResultatRecherche>();
                var listeTechniques     = new List<ResultatRecherche>();
                var listeAutres         = new List<ResultatRecherche>();

            
                // The trailing '@' leaves an empty last item, for example "P01@T03@" splits into
                // "P01", "T03" and "". The empty-string check below skips it, so it is neither
                // counted nor listed.
                var strs = resultParam.Split("@");

                // À chaque fois qu'un mot clé est trouvé, il est ajouté à la liste des pages affichées
                foreach (var res in strs)
                {
                    // On vérifie que le mot clé n'est pas vide
                    if (res != "")
                    {
                        // La page qui correspond au mot clé à ses titres qui existe et est ajouté à la liste
                        LocalizedString nomPage = new LocalizedString(() =>
                            _resourceManager[$"{res}-titre"] ?? "");
                
                        // Ici, elle va chercher à quelle catégories est-ce que la page appartient et l'ajouter à la bonne liste
                        ResultatRecherche resultat = new ResultatRecherche()
                        {
                            ContenuRech = Rech.Contenu, NomPage = nomPage.Localized, Href = res
                        };
                        nbResultats++;
                        // The first letter of the page id decides the category: 'T' means
                        // technique, 'P' means protocol, and anything else goes to the others.
                        if (resultat.Href.StartsWith('T'))
                        {
                            listeTechniques.Add(resultat);
                        }
                        else if (resultat.Href.StartsWith('P'))
                        {
                            listeProtocoles.Add(resultat);
                        }
                        else
                        {
                            listeAutres.Add(resultat);
                        }
                    }
                }

                //Rassemble les 3 catégories de résultats de recherche (protocole, technique et autre)
                resultatsRechercheProtocoles = listeProtocoles;
                // Sort relies on ResultatRecherche.CompareTo, so titles containing the search text
                // are listed first.
                resultatsRechercheProtocoles.Sort();

                resultatsRechercheTechniques = listeTechniques;
                resultatsRechercheTechniques.Sort();

               
                resultatsRechercheAutres = listeAutres;
                resultatsRechercheAutres.Sort();

            }

        }
        else{memelangue = false; }  // Pour indiquer que l'utilisateur est rediriger vers la page avec les resultats de recherche après le changement de langue
    }


    
    // Pour mettre le focus sur le texte de la dernière recherche affichée
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // The hidden-field focus script is called only on the first render of a page opened with a
        // previous search.
        if (prevRecherche is not null & firstRender)
        {
            await JSRuntime.InvokeVoidAsync("prevRechercheFocusHiddenField");
        }
    }

    

    // Fonction pour vérifier que l'utilisateur a bien saisie un text et effectuer la recherche selon qq conditions vérifiées
    private async void Rechercher()
    {
        rechEnCours = true;  // sert à indiquer au rendu qu'une recherche est en cours

        // Reset du nbresultats et de résultats de recherches
        nbResultats = 0;
        resultatsRechercheProtocoles = new List<ResultatRecherche>();
        resultatsRechercheTechniques = new List<ResultatRecherche>();
        resultatsRechercheAutres = new List<ResultatRecherche>();
        
        // Indiquer que la page a rendu pour ne pas focus automatiquement sur la recherche précédente si elle existe
        firstRender = false;

        var recherche = Rech.Contenu?.Trim();
        
        // Vérifie le champ de recherche est vide
        if (string.IsNullOrEmpty(recherche))
        {
            // erreurMsg is rendered in the "da-search" element only while rechEnCours is true.
            erreurMsg = H002_contenuRequis.Localized;
            await JSRuntime.InvokeVoidAsync("ShowErreurRechercheRequis");
        }
        else if (recherche.Length < 3)
        {
            erreurMsg = H002_contenuLongueur.Localized;
            await JSRuntime.InvokeVoidAsync("ShowErreurRechercheLong");
        }
        else
        {
            // Remplace les apostrophes droits du text par les courbes
            recherche = recherche.Replace("\'", "’");
            recherche = recherche.ToLower();
            
            // Convertit les accents et tokenise la recherche de l'utilisateur
            string[] morceauxRecherche = Regex.Replace(recherche.Normalize(System.Text.NormalizationForm.FormD), @"[\u0300-\u036f]", string.Empty).Split(' ');
            var morceauxRechercheRetenus = new List<string>();

            // Enlève le mots qui font partis de la liste noire
            foreach (var morceau in morceauxRecherche)
            {
                // Splitting on single spaces yields empty items for repeated spaces. Those, and
                // one-letter words such as "a", are dropped by the length test.
                if (!LISTE_NOIRE.Contains(morceau.ToLower()) && morceau.Length > 1)
                {
                    morceauxRechercheRetenus.Add(morceau);
                }
            }
        
            // Adapte le text au language utilise 
            System.Globalization.CultureInfo.CurrentUICulture = _resourceManager.CurrentCulture;

            // Récupère tous les résultats qui correspondent partiellement ou complètement de la recherche de l'utilisateur
            var allResources = _rechercheLocalizer.GetAllStrings();
            var resultats = "";
            //Met tous les résultats dans des var string et les envoies dans la route pour passer à la nouvelle page 
            foreach (var temp in allResources)
            {
                // Every remaining keyword must occur somewhere in the translated text, compared
                // ignoring case and accents under the current culture. If the blacklist and the length filter
                // removed every word, All over the empty list is true and every resource string
                // matches.
                if (temp is not null && morceauxRechercheRetenus.All(morceau => CultureInfo.CurrentCulture.CompareInfo.IndexOf(temp.Value, morceau, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) >= 0))
                {
                    if (!resultats.Contains(temp.Name.Split("-")[0]))
                    {
                        // The page id is the resource name up to its first '-'. For example,
                        // "P01-titre" gives "P01", which is the same id that OnInitialized turns
                        // back into the "{id}-titre" key.
                        string result = temp.Name.Split("-")[0];
                        // Ids are joined with '@' and the string keeps a trailing separator, so
                        // "P01@T03@" is passed in the route.
                        resultats += result + "@";
                    }
                }
            }

            // Passe à la nouvelle page qu'après avoir vérifié que la recherche a un résultat existant s'il existe au moins 1
            var lang = Preferences.Get("blazorCulture", null);
            if (resultats!= "")
            {
                rechEnCours = false;
                // forceLoad makes the page initialize again from the route parameters, and replace
                // keeps each search from adding a history entry. Results are only ever built in
                // OnInitialized from resultParam, never directly from the search.
                _navigationManager.NavigateTo($"/H002_Recherche/{recherche}/{resultats}/{lang}", true, true);
            }
            // Passe à la nouvelle page qu'après avoir vérifié que la recherche n'a aucun résultat s'il n'existe aucun résultat 
            else
            {
                rechEnCours = false;
                // With no match the route has no result segment, so resultParam stays null and the
                // page shows the "no result" message for the text.
                _navigationManager.NavigateTo("/H002_Recherche/"+recherche+"/"+lang, true, true);
            }
        }
    }

    // Pour cacher le message d'erreur lorsque l'utilisateur saisie une valeur dans le champ de recherche si cela a été afficher précédemment
    public async void CacherErreurs(){
        // Clearing rechEnCours lets the results summary render again once the user types.
        rechEnCours = false;
        // Evite le focus automatiquement lorsque l'utilisateur écrit en train de faire une autre recherche dès lors qu'il appuie sur entrée
        if (resultParam is null)
        {
            // Results only exist when resultParam is set. On the other pages, typing marks the
            // page as rendered so the previous search is not focused again.
            firstRender = false;
        }
        
        // Cache l'erreur si elle est affichée
        await JSRuntime.InvokeVoidAsync("HideErreurRecherche");
    }


    // Construit la page : titre, formulaire de recherche et résultats par catégorie
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "H002_Recherche");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titre => titre.AddContent(3, (MarkupString)H002_titre.Localized)));
        builder.CloseComponent();

        builder.OpenComponent<ZoneContenu>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(contenu =>
        {
            contenu.OpenElement(6, "p");
            contenu.AddContent(7, (MarkupString)H002_precision_recherche.Localized);
            contenu.CloseElement();

            contenu.OpenComponent<EditForm>(8);
            contenu.AddComponentParameter(9, "Model", Rech);
            contenu.AddComponentParameter(10, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, Rechercher));
            contenu.AddComponentParameter(11, "class", "mb-4");
            // The EditContext argument is unused; the form content does not depend on it.
            contenu.AddAttribute(12, "ChildContent", (RenderFragment<EditContext>)(context => ConstruireFormulaire));
            contenu.CloseComponent();

            // Affiche les résultats seulement après le chargement d'une recherche
            if (prevRecherche is not null && nbResultats >= 1 && !rechEnCours && firstRender)
            {
                contenu.OpenElement(13, "section");
                contenu.AddAttribute(14, "id", "searchResult");
                contenu.AddAttribute(15, "aria-label", (MarkupString)accessibilite_recherche_aria_resultats.Localized);
                contenu.OpenElement(16, "div");
                contenu.AddAttribute(17, "class", "app-question-reponses-liens mb-3");
                AjouterCategorie(contenu, 18, "element-p", H002_protocoles.Localized, resultatsRechercheProtocoles);
                AjouterCategorie(contenu, 19, "element-t", H002_techniques.Localized, resultatsRechercheTechniques);
                AjouterCategorie(contenu, 20, "element-a", H002_autres.Localized, resultatsRechercheAutres);
                contenu.CloseElement();
                contenu.CloseElement();
            }
        }));
        builder.CloseComponent();
    }

    // Construit le champ de recherche, les messages d'erreur et le résumé des résultats
    private void ConstruireFormulaire(RenderTreeBuilder formulaire)
    {
        formulaire.OpenComponent<DataAnnotationsValidator>(0);
        formulaire.CloseComponent();

        formulaire.OpenElement(1, "div");
        formulaire.AddAttribute(2, "role", "search");
        formulaire.AddAttribute(3, "tabindex", "-1");

        formulaire.OpenElement(4, "div");
        formulaire.AddAttribute(5, "class", "input-group app-recherche");
        formulaire.OpenComponent<InputText>(6);
        formulaire.AddComponentParameter(7, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, CacherErreurs));
        formulaire.AddComponentParameter(8, "id", "rechContenu");
        formulaire.AddComponentParameter(9, "aria-describedby", "da-search");
        formulaire.AddComponentParameter(10, "type", "text");
        formulaire.AddComponentParameter(11, "class", "form-control app-fs-3 rounded-0 border-success focus");
        formulaire.AddComponentParameter(12, "spellcheck", "false");
        formulaire.AddComponentParameter(13, "data-ms-editor", "true");
        formulaire.AddComponentParameter(14, "aria-label", accessibilite_recherche_aria_champ.Localized);
        formulaire.AddComponentParameter(15, "Value", Rech.Contenu);
        formulaire.AddComponentParameter(16, "ValueChanged", EventCallback.Factory.Create<string>(this, valeur => Rech.Contenu = valeur));
        formulaire.AddComponentParameter(17, "ValueExpression", (Expression<Func<string>>)(() => Rech.Contenu));
        formulaire.AddComponentReferenceCapture(18, reference => rechContenu = (InputText)reference);
        formulaire.CloseComponent();

        formulaire.OpenElement(19, "button");
        formulaire.AddAttribute(20, "id", "rechButton");
        formulaire.AddAttribute(21, "type", "submit");
        formulaire.AddAttribute(22, "class", "btn app-btn bg-success app-icone-loupe-blanc py-2 px-4 rounded-0");
        formulaire.AddAttribute(23, "aria-label", accessibilite_recherche_aria_btn.Localized);
        formulaire.CloseElement();
        formulaire.CloseElement();

        formulaire.OpenElement(24, "p");
        formulaire.AddAttribute(25, "aria-hidden", "true");
        formulaire.AddAttribute(26, "hidden");
        formulaire.AddAttribute(27, "id", "messageRequis");
        formulaire.AddAttribute(28, "class", "p-1 text-danger validation-message d-none");
        formulaire.AddContent(29, H002_contenuRequis.Localized);
        formulaire.CloseElement();

        formulaire.OpenElement(30, "p");
        formulaire.AddAttribute(31, "aria-hidden", "true");
        formulaire.AddAttribute(32, "hidden");
        formulaire.AddAttribute(33, "id", "messageLongueur");
        formulaire.AddAttribute(34, "class", "p-1 text-danger validation-message d-none");
        formulaire.AddContent(35, H002_contenuLongueur.Localized);
        formulaire.CloseElement();

        // An empty assertive live region gives the scripts a place to announce messages to screen
        // readers.
        formulaire.AddMarkupContent(36, "<div id=\"msgLive\" class=\"visually-hidden\" aria-live=\"assertive\" role=\"status\"></div>");

        // Message d'erreur lu par les lecteurs d'écran pendant une recherche
        if (rechEnCours && erreurMsg != "")
        {
            formulaire.OpenElement(37, "p");
            formulaire.AddAttribute(38, "id", "da-search");
            formulaire.AddAttribute(39, "class", "d-none");
            formulaire.AddContent(40, (MarkupString)erreurMsg);
            formulaire.CloseElement();
        }

        // Résumé du nombre de résultats de la recherche précédente
        if (!rechEnCours)
        {
            if (firstRender && prevRecherche is not null && nbResultats >= 1)
            {
                // The singular label is used for exactly one result and the plural label for two
                // or more.
                string libelle = nbResultats == 1 ? H002_res_resultat.Localized : H002_res_resultats.Localized;
                formulaire.OpenElement(41, "p");
                formulaire.AddAttribute(42, "id", "da-search");
                formulaire.AddAttribute(43, "class", "app-resultats-recherche ms-2");
                // The count is wrapped in its own span so it can be styled bold, separately from
                // the localized label that follows.
                formulaire.OpenElement(44, "span");
                formulaire.AddAttribute(45, "class", "fw-bold");
                formulaire.AddContent(46, nbResultats);
                formulaire.CloseElement();
                formulaire.AddContent(47, " ");
                formulaire.AddContent(48, (MarkupString)libelle);
                formulaire.AddContent(49, prevRecherche);
                formulaire.AddContent(50, (MarkupString)H002_res_fin.Localized);
                formulaire.CloseElement();
            }
            else if (firstRender && prevRecherche is not null && nbResultats == 0 && memelangue)
            {
                formulaire.OpenElement(51, "p");
                formulaire.AddAttribute(52, "id", "da-search");
                formulaire.AddAttribute(53, "class", "app-resultats-recherche ms-2");
                formulaire.AddContent(54, (MarkupString)H002_res_aucun.Localized);
                formulaire.AddContent(55, prevRecherche);
                formulaire.AddContent(56, (MarkupString)H002_res_fin.Localized);
                formulaire.CloseElement();
            }
            else
            {
                formulaire.OpenElement(57, "p");
                formulaire.AddAttribute(58, "id", "da-search");
                formulaire.AddAttribute(59, "class", "app-resultats-recherche ms-2 d-none");
                formulaire.AddContent(60, (MarkupString)accessibilite_recherche_champ.Localized);
                formulaire.CloseElement();
            }
        }

        formulaire.CloseElement();
    }

    // Affiche une catégorie de résultats (titre et liste de liens) si elle n'est pas vide
    private void AjouterCategorie(RenderTreeBuilder builder, int sequence, string idTitre, string titre, List<ResultatRecherche> resultats)
    {
        if (resultats.Count == 0)
        {
            return;
        }

        // Each category opens its own region, so the sequence numbers 0 to 13 can be reused by all
        // three calls without colliding in the diff.
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "h2");
        builder.AddAttribute(1, "id", idTitre);
        builder.AddAttribute(2, "class", "app-fs-2 fw-bold text-uppercase");
        builder.AddContent(3, titre);
        builder.CloseElement();

        builder.OpenElement(4, "ul");
        builder.AddAttribute(5, "aria-labelledby", idTitre);
        builder.AddAttribute(6, "class", "nav flex-column row-gap-2");
        foreach (var resultat in resultats)
        {
            builder.OpenElement(7, "li");
            builder.AddAttribute(8, "class", "nav-item");
            builder.OpenComponent<NavBouton>(9);
            builder.AddComponentParameter(10, "Type", NavBouton.TypeNavBouton.Gris);
            builder.AddComponentParameter(11, "Href", resultat.Href);
            builder.AddAttribute(12, "ChildContent", (RenderFragment)(lien => lien.AddContent(13, (MarkupString)resultat.NomPage)));
            builder.CloseComponent();
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseRegion();
    }


    //Binding
    [Inject]
    IStringLocalizer<Secourisme.Resources.Languages.Recherche> _rechercheLocalizer { get; set; }

    [Inject]
    IJSRuntime JSRuntime { get; set; }
    
    [Inject]
    DBContext _context { get; set; }
    
    [Inject]
    ILocalizationResourceManager _resourceManager { get; set; }
       
    [Inject]
    NavigationManager _navigationManager { get; set; }


    /// <summary>
    /// Entité d'un résultat de recherche
    /// </summary>
    private class ResultatRecherche : IComparable<ResultatRecherche>
    {
        public string ContenuRech { get; set; }
        public string NomPage { get; set; }
        public string Href { get; set; }

        /// <summary>
        /// Titles that contain the searched text, compared case-sensitively, come before the
        /// others, and each group is ordered by ordinal title comparison. ContenuRech is the route
        /// text, which Rechercher lowercased, so a title only matches with the same lowercase
        /// letters.
        /// </summary>
        public int CompareTo(ResultatRecherche? other)
        {
            if (NomPage.Contains(ContenuRech) && other.NomPage.Contains(ContenuRech))
                return string.Compare(NomPage, other.NomPage, StringComparison.Ordinal);
            if (NomPage.Contains(ContenuRech))
                return -1;
            if (other.NomPage.Contains(ContenuRech))
                return 1;
            if (other == null) return 1;
            return string.Compare(NomPage, other.NomPage, StringComparison.Ordinal);
        }
    }
}
