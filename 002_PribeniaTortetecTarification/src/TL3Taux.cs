using System;
using Pribenia.Tortetec.Financier;

namespace Pribenia.Tortetec.Tarification
{
    /// <summary>
    /// Taux d'une tarification. Les taux sont annuels et exprimés en pourcentage (6 pour 6 %) ;
    /// le taux périodique se déduit du taux nominal et de la périodicité (nombre de périodes par an).
    /// </summary>
    [Serializable]
    public class TL3Taux
    {
        /// <summary>
        /// Taux visé (taux de la plage, ou taux limite), du type TypeTaux.
        /// </summary>
        public double TauxCible { get; set; }

        /// <summary>
        /// Taux nominal annuel en pourcentage utilisé pour construire les paliers.
        /// </summary>
        public double TauxNominal { get; set; }

        public ETypeTaux TypeTaux { get; set; }

        /// <summary>
        /// Nombre de périodes par an (12 pour un échéancier mensuel).
        /// </summary>
        public int Periodicite { get; set; }

        /// <summary>
        /// Vrai lorsque le taux a été ramené sous le taux maxi (usure).
        /// </summary>
        public bool TauxForceMaxi { get; set; }

        /// <summary>
        /// Vrai lorsque le taux a été relevé au taux mini.
        /// </summary>
        public bool TauxForceMini { get; set; }

        /// <summary>
        /// Taux périodique en valeur décimale : 6 % l'an en mensuel donne 6 / 1200 = 0,005.
        /// </summary>
        public double TxPeriodique
        {
            get { return TauxNominal / (Periodicite * 100); }
        }

        public TL3Taux()
        {
            Periodicite = 12;
        }

        public TL3Taux(ETypeTaux _typeTaux, int _periodicite)
        {
            TypeTaux = _typeTaux;
            Periodicite = _periodicite;
        }

        public TL3Taux(double _tauxCible, ETypeTaux _typeTaux, int _periodicite)
        {
            TauxCible = _tauxCible;
            TauxNominal = _tauxCible;
            TypeTaux = _typeTaux;
            Periodicite = _periodicite;
        }
    }
}
