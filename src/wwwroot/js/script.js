// Page scripts that the C# calls by name through IJSRuntime.

// The page's language follows the saved choice.
document.documentElement.lang = (localStorage.getItem('blazorCulture') || 'fr-CA').substring(0, 2);

// NavMenu's back button starts disabled: it is enabled once there is a page to go back to.
new MutationObserver(() => {
    const bouton = document.getElementById('btnPrecedent');
    if (bouton && history.length > 1) bouton.disabled = false;
}).observe(document.documentElement, { childList: true, subtree: true });

function setLocalLang(langue) {
    localStorage.setItem('blazorCulture', langue);
    document.documentElement.lang = langue.substring(0, 2);
}

function retournerPagePrecedente() {
    history.back();
}

// Opening page: the consent button is enabled only while the box is ticked.
function checkboxConditionsActiverBtn() {
    document.getElementById('btnConditions').disabled = !document.getElementById('checkboxConditions').checked;
}

// Back to the start, which opens the notice or the index depending on consent.
function naviguerOuverture() {
    location.assign('./');
}

function afficherMessage(id, visible) {
    const message = document.getElementById(id);
    if (!message) return;
    message.hidden = !visible;
    message.classList.toggle('d-none', !visible);
    message.setAttribute('aria-hidden', String(!visible));
}

function InjecterMsgLive(texte) {
    const live = document.getElementById('msgLive');
    if (live) live.textContent = texte;
}

// Bootstrap dialogs: hides one and gives focus back to the element named, if any.
function HideModal(id, idFocus) {
    const modale = document.getElementById(id);
    if (modale) bootstrap.Modal.getOrCreateInstance(modale).hide();
    if (idFocus) document.getElementById(idFocus)?.focus();
}

// Search (H002_Recherche).
function ShowErreurRechercheRequis() {
    afficherMessage('messageLongueur', false);
    afficherMessage('messageRequis', true);
    InjecterMsgLive(document.getElementById('messageRequis').textContent);
}

function ShowErreurRechercheLong() {
    afficherMessage('messageRequis', false);
    afficherMessage('messageLongueur', true);
    InjecterMsgLive(document.getElementById('messageLongueur').textContent);
}

function HideErreurRecherche() {
    afficherMessage('messageRequis', false);
    afficherMessage('messageLongueur', false);
}

function prevRechercheFocusHiddenField() {
    const resume = document.getElementById('da-search');
    if (!resume) return;
    resume.tabIndex = -1;
    resume.focus();
}

// Urgent numbers (C005_Urg): the add-contact dialog.
function GestionFocusModalContact() {
    const modale = document.getElementById('modaleAjout');
    if (!modale || modale.dataset.focusGere) return;
    modale.dataset.focusGere = 'true';
    modale.addEventListener('shown.bs.modal', () => document.getElementById('m-nom')?.focus());
    modale.addEventListener('hidden.bs.modal', DonnerFocusBoutonAjoutContact);
}

function MakeContactsAssertive(assertif) {
    document.getElementById('contactsAjoutes')?.setAttribute('aria-live', assertif === 'true' ? 'assertive' : 'off');
}

function FermerModalContact() {
    HideErreurContact();
    HideModal('modaleAjout');
}

function AfficherMessageNumeroRequis() {
    afficherMessage('messageNumeroInvalide', false);
    afficherMessage('messageNumeroRequis', true);
}

function AfficherMessageNumeroInvalide() {
    afficherMessage('messageNumeroRequis', false);
    afficherMessage('messageNumeroInvalide', true);
}

function HideErreurContact() {
    afficherMessage('messageNumeroRequis', false);
    afficherMessage('messageNumeroInvalide', false);
}

function DonnerFocusBoutonAjoutContact() {
    document.getElementById('btnAjouterContact')?.focus();
}
