/*
 * Holds a request's pledge fees. These are whether a pledge applies, global and per-period amounts
 * excl. and incl. tax, a rate, the instalment range, spread bounds and the referenced fee item.
 */
using System.Diagnostics;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Frais de gage de la demande.
    /// </summary>
    [DebuggerDisplay("MetaDonneesGage[AvecGage='{AvecGage}' / FraisGage='{FraisGage}' / MontantGlobalTTC='{MontantGlobalTTC}']")]
    public class MetaDonneesGage : IMetaDonneesGage
    {
        public bool AFraisGage
        {
            // This depends only on FraisGage being set, not on AvecGage. A request can therefore
            // carry fee data while AvecGage is false, and the reverse.
            get { return FraisGage != null; }
        }

        public bool AvecGage { get; set; }

        public double? MontantGlobalHT { get; set; }

        public double? MontantGlobalTTC { get; set; }

        public double? TauxFrais { get; set; }

        public double? MontantParPeriodeHT { get; set; }

        public double? MontantParPeriodeTTC { get; set; }

        public int? EcheanceNumeroDebut { get; set; }

        public int? EcheanceNumeroFin { get; set; }

        public int? Etalement { get; set; }

        public int? EtalementMin { get; set; }

        public int? EtalementMax { get; set; }

        public IFraisGage FraisGage { get; set; }
    }
}
