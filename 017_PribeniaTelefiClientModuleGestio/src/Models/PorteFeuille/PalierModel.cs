/*
 * Describes one tier of a payment schedule: how many times it repeats, a label for its
 * periodicity, and its amount including services and tax. The three values are stored
 * independently through static property definitions, and no total is computed here. For example, a
 * tier of 12 occurrences at 150.0 costs 12 × 150.0 = 1800.0 in all, but that figure is never held
 * by the model.
 */
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    /// <summary>
    /// Modèle d'un palier de l'échéancier.
    /// </summary>
    public class PalierModel : ModelAbstractBase
    {
        #region Définitions des propriétés

        /// <summary>
        /// Nullable, so a tier whose count is unknown holds null rather than a number, and
        /// arithmetic on it has to handle null first.
        /// </summary>
        private static readonly IPropertyDefinition<int?> OccurenceProperty = Property<PalierModel, int?>(x => x.Occurence);

        private static readonly IPropertyDefinition<string> PeriodiciteProperty = Property<PalierModel, string>(x => x.Periodicite);

        /// <summary>
        /// Also nullable, and typed double rather than decimal, so cent amounts are held as binary
        /// floating point.
        /// </summary>
        private static readonly IPropertyDefinition<double?> MontantAvecPrestationTTCProperty = Property<PalierModel, double?>(x => x.MontantAvecPrestationTTC);

        #endregion

        #region Propriétés

        /// <summary>
        /// Nombre d'occurrences du palier
        /// </summary>
        public int? Occurence
        {
            get { return this.GetValue(OccurenceProperty); }
            set { this.SetValue(OccurenceProperty, value); }
        }

        /// <summary>
        /// Libellé de la périodicité (échéances ou loyers)
        /// </summary>
        public string Periodicite
        {
            get { return this.GetValue(PeriodiciteProperty); }
            set { this.SetValue(PeriodiciteProperty, value); }
        }

        /// <summary>
        /// Montant TTC prestations comprises
        /// </summary>
        public double? MontantAvecPrestationTTC
        {
            get { return this.GetValue(MontantAvecPrestationTTCProperty); }
            set { this.SetValue(MontantAvecPrestationTTCProperty, value); }
        }

        #endregion
    }
}
