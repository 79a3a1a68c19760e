/*
 * Exposes the localized texts of one page as read-only properties filled by the constructor,
 * including a yes and no answer pair for its first question. Each wraps a lookup in
 * _resourceManager that runs when the text is read and yields an empty string for a null result.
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

public partial class M030_Inconsc : ComponentBase
{
    public LocalizedString M030_titre { get; }
    public LocalizedString M030_precision { get; }
    public LocalizedString M030_soustitre { get; }
    public LocalizedString M030_abcB { get; }
    public LocalizedString M030_question1 { get; }
    public LocalizedString M030_question1oui { get; }
    public LocalizedString M030_question1non { get; }

    public M030_Inconsc()
    {
        M030_titre = new(() => _resourceManager["M030_Inconsc-titre"] ?? "");
        M030_precision = new(() => _resourceManager["M030_Inconsc-precision"] ?? "");
        M030_soustitre = new(() => _resourceManager["M030_Inconsc-soustitre"] ?? "");
        M030_abcB = new(() => _resourceManager["M030_Inconsc-abcB"] ?? "");
        M030_question1 = new(() => _resourceManager["M030_Inconsc-question1"] ?? "");
        // The answer labels use shared Commun keys. Commun-non here is a different key from the
        // Commun-non-continuer used by M002_Consc, so the two pages can label the no answer
        // differently.
        M030_question1oui = new(() => _resourceManager["Commun-oui"] ?? "");
        M030_question1non = new(() => _resourceManager["Commun-non"] ?? "");
    }
}
