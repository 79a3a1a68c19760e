/*
 * Exposes this page's texts as get-only LocalizedString properties, each set once in the
 * constructor from a lambda that reads one resource key through _resourceManager. The lookup runs
 * only when the lambda is invoked, not at construction, so each read uses the current culture. A
 * null result becomes an empty string. Keys starting with Commun are also read by other pages, so
 * changing their resource text changes every page that uses them.
 */
using LocalizationResourceManager.Maui;

namespace Secourisme.Components.Pages.Medical.Conscient.AppSec
{
    public partial class M041_ConASChaleurFin
    {
        public LocalizedString M041_titre { get; }
        public LocalizedString M041_precision { get; }
        public LocalizedString M041_soustitre { get; }
        public LocalizedString M041_accordeonTitre { get; }
        public LocalizedString M041_accordeonContenu { get; }
        public LocalizedString M041_boiteJauneTitre { get; }
        public LocalizedString M041_boiteJauneContenu { get; }
        public LocalizedString M041_zoneblancContenu { get; }
        public LocalizedString M041_precision2Mot { get; }
        public LocalizedString M041_precision2Texte { get; }

        public M041_ConASChaleurFin()
        {
            M041_titre = new LocalizedString(() => _resourceManager["Commun_ConscAS-titre"] ?? "");
            M041_precision = new LocalizedString(() => _resourceManager["M041_ConASChaleurFin-precision"] ?? "");
            M041_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            M041_accordeonTitre = new LocalizedString(() => _resourceManager["Commun-signes-symptomes-accordeon"] ?? "");
            M041_accordeonContenu = new LocalizedString(() => _resourceManager["M041_ConASChaleurFin-accordeon-contenu"] ?? "");
            // Both yellow box texts use shared keys rather than page-specific ones, so any other
            // page reading these keys shows the same box content.
            M041_boiteJauneTitre = new LocalizedString(() => _resourceManager["Commun-PossTraumaTeteCol-boitejaune-titre"] ?? "");
            M041_boiteJauneContenu = new LocalizedString(() => _resourceManager["Commun-PossTraumaTeteCol-boitejaune-contenu"] ?? "");
            M041_zoneblancContenu = new LocalizedString(() => _resourceManager["M041_ConASChaleurFin-zoneblanc-contenu"] ?? "");
            M041_precision2Mot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            M041_precision2Texte = new LocalizedString(() => _resourceManager["M041_ConASChaleurFin-precision2-contenu"] ?? "");
        }
    }
}
