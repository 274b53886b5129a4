using Pribenia.Tortetec.Financier.Exceptions;
namespace Pribenia.Tortetec.Financier
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Classe d'échéancier contenant la liste des paliers et périodicité
    /// </summary>
    public class TL2Echeancier
    {
        #region Propriétés

        /// <summary>
        /// Liste des différents paliers
        /// </summary>
        public List<TL2Palier> Paliers { get; set; }

        /// <summary>
        /// Périodicité de l'échéancier
        /// </summary>
        public int Periodicite { get; set; }

        /// <summary>
        /// Type de produit financier
        /// </summary>
        public EProduitFinancier ProduitFinancier { get; set; }
        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur de l'échéancier
        /// </summary>
        /// <param name="paliers"></param>
        /// <param name="periodicite"></param>
        /// <param name="produitFinancier"></param>
        public TL2Echeancier(List<TL2Palier> paliers, int periodicite, EProduitFinancier produitFinancier)
        {
            // produitFinancier is stored in ProduitFinancier.
            this.Paliers = paliers;
            this.Periodicite = periodicite;
            this.ProduitFinancier = produitFinancier;
        }

        #endregion

        /// <summary>
        /// Méthode permettant de définir le taux de période pour atteindre le KPA à l'issue du crédit.
        /// </summary>
        /// <param name="taux"></param>
        /// <returns></returns>
        public double CalculerTaux(double taux, double KPA, int report)
        {
            // Défini la variation proportionnelle autour dune valeur du taux
            double incrementCoef = 0.5;

            // Défini la valeur après simulation du SLA
            double SLACalcule;

            // The step is in annual percentage points: it starts at 1 point and is halved each
            // time the SLA crosses over KPA.
            double unitIncr = 1;

            // Compteur d'itérations.
            int nbIterations = 0;

            // Sert à amorcer le signe de l'itérations.
            int sign = 0;

            // On convertit le taux de l'année en taux périodique
            double tausperiode = taux / (this.Periodicite * 100); 

            // Simulation du SLA avec le taux en cours.
            SLACalcule = CalculerSLA(tausperiode, report);

            // Condition d'arrêt : Le nombre d'itérations maxi est atteint
            //                     Le delta est assez mince (0.0001 soit 1euro pour 100 000 euros)
            while (Math.Abs(KPA - SLACalcule) > 0.0001 && nbIterations < 60)
            {
                // A crossing means the previous step overshot, so the step is halved. This works
                // as a bisection in the annual rate.
                if ( ((sign > 0) && (SLACalcule < KPA)) || ((sign < 0) && (SLACalcule > KPA)) )
                {
                    unitIncr = unitIncr * incrementCoef;
                }

                // A higher rate lowers the discounted SLA, so the rate goes up when the SLA is
                // above KPA. The loop stops after 60 iterations or when the gap is 0.0001 or less.
                if (SLACalcule  >  KPA) 
                {
                     taux += unitIncr; sign = 1;
                }
                else
                {
                    taux -= unitIncr; sign = -1;
                }

                // The annual rate in percent is turned into a periodic rate, for example 6 with
                // monthly periodicity 12 gives 6 / 1200 = 0.005.
                SLACalcule = CalculerSLA(taux / (this.Periodicite * 100), report);

                nbIterations++;
            }

            return taux;
        }

        /// <summary>
        /// Calcul du SLA avec un taux périodique, les paliers de l'échéancier et la périodicité
        /// </summary>
        /// <param name="tauxperiode"></param>
        /// <returns></returns>
        private double CalculerSLA(double tauxperiode, int report)
        {
            // SLA
            double SLA = 0;
            double SLPA = 0;
            double nbperiodes = 0;

            SLPA = 0;
            nbperiodes = report;

            foreach (TL2Palier palier in Paliers)
            {
                SLPA = palier.CalculerSLPA(tauxperiode);
                // Each palier's annuity value is discounted back over the report periods plus the
                // lengths of all earlier paliers, so the order of Paliers matters.
                SLA += SLPA * Math.Pow(1 + tauxperiode, -nbperiodes);
                nbperiodes += palier.NbPeriode;
            }

            return SLA;
        }
    }
}
