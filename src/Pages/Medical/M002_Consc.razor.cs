/*
 * Supplies the localized texts of one page as read-only properties that are set only by the
 * constructor. Each property wraps a lookup in _resourceManager inside a delegate, so the text is
 * fetched when it is read rather than fixed at construction. A key that yields null shows as an
 * empty string.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using static Secourisme.Components.Composants.BoiteJaune;
using static Secourisme.Components.Composants.Labc;
using static Secourisme.Components.Composants.Modale;
using static Secourisme.Components.Composants.NavBouton;
using static Secourisme.Components.Composants.NavBoutonBloc;
using static Secourisme.Components.Composants.NavReponse;
using static Secourisme.Components.Composants.NavReponseBloc;
using static Secourisme.Components.Composants.Precision;

namespace Secourisme.Components.Pages.Medical;

public partial class M002_Consc : ComponentBase
{
    public LocalizedString M002_titre { get; }
    public LocalizedString M002_precision { get; }
    public LocalizedString M002_soustitre { get; }
    public LocalizedString M002_zoneblanc1 { get; }
    public LocalizedString M002_zoneblanc2 { get; }
    public LocalizedString M002_zoneblanc3 { get; }
    public LocalizedString M002_zoneblanc4 { get; }
    public LocalizedString M002_question { get; }
    public LocalizedString M002_navreponse1 { get; }
    public LocalizedString M002_navreponse2 { get; }

    public M002_Consc()
    {
        M002_titre = new(() => _resourceManager["M002_Consc-titre"] ?? "");
        M002_precision = new(() => _resourceManager["M002_Consc-precision"] ?? "");
        // The subtitle and the two answer labels read shared Commun keys rather than page keys.
        // Editing those resource entries therefore also changes other pages that use them, such as
        // the yes label on M030_Inconsc.
        M002_soustitre = new(() => _resourceManager["Commun-intervention"] ?? "");
        // The four zoneblanc texts map to the numbered keys contenu1 to contenu4, so adding a
        // fifth block needs both a new property and a matching resource key.
        M002_zoneblanc1 = new(() => _resourceManager["M002_Consc-zoneblanc-contenu1"] ?? "");
        M002_zoneblanc2 = new(() => _resourceManager["M002_Consc-zoneblanc-contenu2"] ?? "");
        M002_zoneblanc3 = new(() => _resourceManager["M002_Consc-zoneblanc-contenu3"] ?? "");
        M002_zoneblanc4 = new(() => _resourceManager["M002_Consc-zoneblanc-contenu4"] ?? "");
        M002_question = new(() => _resourceManager["M002_Consc-question"] ?? "");
        M002_navreponse1 = new(() => _resourceManager["Commun-oui"] ?? "");
        M002_navreponse2 = new(() => _resourceManager["Commun-non-continuer"] ?? "");
    }
}
