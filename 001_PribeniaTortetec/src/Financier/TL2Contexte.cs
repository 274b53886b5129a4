namespace Pribenia.Tortetec.Financier
{
    using System;

    /// <summary>
    /// Contexte d'un palier
    /// </summary>
    public class TL2Contexte : ITL2Contexte
    {
        /// <summary>
        /// Nb palier
        /// </summary>
        private int nbPeriode;
        /// <summary>
        /// Mt CRD initial
        /// </summary>
        private double mtCRDInitial;
        /// <summary>
        /// Mt CRD final
        /// </summary>
        private double mtCRDFinal;
        /// <summary>
        /// Taux de la période
        /// </summary>
        private double taux;
        /// <summary>
        /// Type de taux
        /// </summary>
        private ETypeTaux typeTaux;
        /// <summary>
        /// Périodicite du crédit
        /// </summary>
        private int periodicite;
        /// <summary>
        /// Type Due Date du paiement
        /// </summary>
        private DueDate typePaiement;

        /// <summary>
        /// Constructeur vide du context d'un palier
        /// </summary>
        public TL2Contexte() { }

        /// <summary>
        /// Constructeur du context d'un palier
        /// </summary>
        /// <param name="_taux"></param>
        /// <param name="_nbPeriode"></param>
        /// <param name="_mtCRDInitial"></param>
        /// <param name="_mtCRDFinal"></param>
        /// <param name="_typePaiement"></param>
        /// <param name="_periodicite"></param>
        /// <param name="_typeTaux"></param>
        public TL2Contexte(double _taux, int _nbPeriode, double _mtCRDInitial, double _mtCRDFinal,
                           DueDate _typePaiement, int _periodicite, ETypeTaux _typeTaux)
        {
            taux = _taux;
            nbPeriode = _nbPeriode;
            mtCRDInitial = _mtCRDInitial;
            mtCRDFinal = _mtCRDFinal;
            typePaiement = _typePaiement;
            periodicite = _periodicite;
            typeTaux = _typeTaux;
        }

        /// <summary>
        /// A field-by-field copy; every field is a value type, so the copy shares no state with the
        /// source.
        /// </summary>
        public TL2Contexte Clone()
        {
            return new TL2Contexte()
            {
                nbPeriode = nbPeriode,
                mtCRDInitial = mtCRDInitial,
                mtCRDFinal = mtCRDFinal,
                taux = taux,
                typeTaux = typeTaux,
                periodicite = periodicite,
                typePaiement = typePaiement
            };
        }
    }
}
