/*
 * Builds this page's texts as get-only LocalizedString properties, one per resource key, each
 * looked up lazily through _resourceManager inside a lambda. Most lookups fall back to an empty
 * string on null, but the accordion title wraps its shared text in bold tags. The question and its
 * two answers come from three separate keys.
 */
using LocalizationResourceManager.Maui;

namespace Secourisme.Components.Pages.Medical.Conscient.AppSec
{
    public partial class M042_ConASAllerg
    {
        public LocalizedString M042_titre { get; }
        public LocalizedString M042_precision { get; }
        public LocalizedString M042_soustitre { get; }
        public LocalizedString M042_zoneblancContenu { get; }
        public LocalizedString M042_accordeonTitre { get; }
        public LocalizedString M042_accordeonContenu { get; }
        public LocalizedString M042_question { get; }
        public LocalizedString M042_reponse1 { get; }
        public LocalizedString M042_reponse2 { get; }

        public M042_ConASAllerg()
        {
            M042_titre = new LocalizedString(() => _resourceManager["Commun_ConscAS-titre"] ?? "");
            M042_precision = new LocalizedString(() => _resourceManager["M042_ConASAllerg-precision"] ?? "");
            M042_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            M042_zoneblancContenu = new LocalizedString(() => _resourceManager["M042_ConASAllerg-zoneblanc-contenu"] ?? "");
            // This lookup has no null fallback. C# concatenation treats a null lookup as empty, so
            // a missing Commun-signes-symptomes entry yields the literal "<b></b>" instead of an
            // empty string.
            M042_accordeonTitre = new LocalizedString(() => "<b>" + _resourceManager["Commun-signes-symptomes"] + "</b>");
            M042_accordeonContenu = new LocalizedString(() => _resourceManager["M042_ConASAllerg-accordeon-contenu"] ?? "");
            M042_question = new LocalizedString(() => _resourceManager["M042_ConASAllerg-question"] ?? "");
            M042_reponse1 = new LocalizedString(() => _resourceManager["M042_ConASAllerg-reponse1"] ?? "");
            M042_reponse2 = new LocalizedString(() => _resourceManager["M042_ConASAllerg-reponse2"] ?? "");
        }
    }
}
