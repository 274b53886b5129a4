/*
 * Contract for building and querying a tiered pricing: it is created from an approach and a value,
 * its paliers are split or merged, a progressive control can be attached, and then durations,
 * costs, rates and per-palier data are read back.
 */
using Pribenia.Tortetec.Financier;
using System.Collections.Generic;

namespace Pribenia.Tortetec.Tarification
{
    public interface ITL3Tarification
    {
        void CreerTarification(ETypeApproche approche, object value);

        /// <summary>
        /// Same as the two-argument overload, with a list of ratios per palier added.
        /// </summary>
        void CreerTarification(ETypeApproche approche, object value, IList<TL3RatioPalier> palier);

        void FusionnerPalier(int palier);

        /// <summary>
        /// TL3Loader calls this with a palier index and that palier's period count, just before it
        /// sets that palier's amount.
        /// </summary>
        void ScinderPalier(int palier, int periode);

        void InitControleProgressif(TL3ControlProgressif controlProgressif);

        double CalculerEcheancePalierProportionnel(double rate, double period, double presentValue, double futureValue, IList<TL3RatioPalier> palier);

        /// <summary>
        /// Retourne le nombre de période du Tarification ou 0 en cas d'erreur.
        /// </summary>
        /// <returns>int (nbPeriode)</returns>
        int GetDureeTotale();

        /// <summary>
        /// Both cost methods take the TTC purchase price and the VAT rate applied to rents.
        /// </summary>
        double GetCoutTotal(double mtPrixAchatTTC, double tauxTVALoyer);
        double GetTotalInteret(double mtPrixAchatTTC, double tauxTVALoyer);

        int GetNombrePaliers();

        double GetTaegMoyen();
        
        double GetTauxNominalMoyen();
        
        double GetTegMoyen();
        
        double GetTauxCible();
        
        double GetTauxPeriodeMoyen();

        double GetTauxNominalExact();

        double GetDonneePalier(int numPalier, EDonneePalier donnee);

        double GetLimiteSouhaitBudget(ELimite typeLimite);

        int GetLimiteDureeTotale(ELimite typeLimite);
    }
}
