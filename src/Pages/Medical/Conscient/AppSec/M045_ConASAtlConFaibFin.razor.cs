/*
 * Supplies this page's texts as get-only LocalizedString properties. The constructor fills each
 * one with a lambda that looks up one resource key through _resourceManager when invoked, with an
 * empty string on null. The assignment order differs from the declaration order, which has no
 * effect because the lambdas are independent.
 */
using LocalizationResourceManager.Maui;

namespace Secourisme.Components.Pages.Medical.Conscient.AppSec
{
    public partial class M045_ConASAtlConFaibFin
    {
        public LocalizedString M045_titre { get; }
        public LocalizedString M045_precision { get; }
        public LocalizedString M045_soustitre { get; }
        public LocalizedString M045_zoneblancContenu { get; }
        public LocalizedString M045_precisionMot { get; }
        public LocalizedString M045_precisionTexte { get; }
        public LocalizedString EnAttendantSecours_titre { get; }
        public LocalizedString EnAttendantSecours_texte { get; }

        public M045_ConASAtlConFaibFin()
        {
            M045_titre = new LocalizedString(() => _resourceManager["Commun_ConscAS-titre"] ?? "");
            M045_precision = new LocalizedString(() => _resourceManager["M045_ConASAtlConFaibFin-precision"] ?? "");
            M045_soustitre = new LocalizedString(() => _resourceManager["Commun-intervention"] ?? "");
            M045_zoneblancContenu = new LocalizedString(() => _resourceManager["M045_ConASAtlConFaibFin-fondBlanc-contenu"] ?? "");
            // These two properties lack the M045 prefix and read keys without a page prefix, so
            // editing those resources affects every page reading the same keys.
            EnAttendantSecours_titre = new LocalizedString(() => _resourceManager["EnAttendantSecours-titre"] ?? "");
            EnAttendantSecours_texte = new LocalizedString(() => _resourceManager["EnAttendantSecours-texte"] ?? "");
            M045_precisionMot = new LocalizedString(() => _resourceManager["Commun-note"] ?? "");
            // The note text comes from a shared Commun key rather than an M045 key, so it is not
            // specific to this page.
            M045_precisionTexte = new LocalizedString(() => _resourceManager["Commun-ASAtlCon-note-texte"] ?? "");
        }
    }
}
