/*
 * Holds the localized texts of one page as read-only properties, each built in the constructor.
 * Each wraps a delegate that looks up a key prefixed M003_ConDiffABC in _resourceManager when the
 * text is read, and falls back to an empty string on null. None of its keys is shared with the
 * other pages here.
 */
using LocalizationResourceManager.Maui;
using Microsoft.AspNetCore.Components;
using static Secourisme.Components.Composants.BoiteJaune;
using static Secourisme.Components.Composants.Modale;
using static Secourisme.Components.Composants.NavBouton;
using static Secourisme.Components.Composants.NavBoutonBloc;
using static Secourisme.Components.Composants.NavReponse;
using static Secourisme.Components.Composants.NavReponseBloc;
using static Secourisme.Components.Composants.Precision;

namespace Secourisme.Components.Pages.Medical;

public partial class M003_ConDiffABC : ComponentBase
{
    public LocalizedString M003_titre { get; }
    public LocalizedString M003_precision { get; }
    public LocalizedString M003_soustitre { get; }
    public LocalizedString M003_soussoustitre1 { get; }
    public LocalizedString M003_navbouton { get; }
    public LocalizedString M003_soussoustitre2 { get; }
    public LocalizedString M003_boitejaune { get; }

    public M003_ConDiffABC()
    {
        // Keys follow the pattern of class name, hyphen, then role, not the M003_ property prefix,
        // so a renamed property keeps its resource key unchanged.
        M003_titre = new(() => _resourceManager["M003_ConDiffABC-titre"] ?? "");
        M003_precision = new(() => _resourceManager["M003_ConDiffABC-precision"] ?? "");
        M003_soustitre = new(() => _resourceManager["M003_ConDiffABC-soustitre"] ?? "");
        M003_soussoustitre1 = new(() => _resourceManager["M003_ConDiffABC-soussoustitre1"] ?? "");
        M003_navbouton = new(() => _resourceManager["M003_ConDiffABC-navbouton"] ?? "");
        M003_soussoustitre2 = new(() => _resourceManager["M003_ConDiffABC-soussoustitre2"] ?? "");
        M003_boitejaune = new(() => _resourceManager["M003_ConDiffABC-boitejaune"] ?? "");
    }
}
