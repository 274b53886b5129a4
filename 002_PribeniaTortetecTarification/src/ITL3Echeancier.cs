namespace Pribenia.Tortetec.Tarification
{
    using System.Collections.Generic;
    using Financier;
    public interface ITL3Echeancier
    {
        /// <summary>
        /// numEch is an instalment number.
        /// </summary>
        double GetValeurRachat(int numEch);
        List<TL3Decompte> GetTableauVR();
        List<string> GetTauxPeriode();
        /// <summary>
        /// Permet de récupérer le CRD théorique à la date donnée en paramètre
        /// </summary>
        double GetCRDfromVRDD(double vrTTCDD, int nbEchRestant);

        List<double> GetLimitePourEvenement(int indEcheance, EEvenement typeEvenement);

        /// <summary>
        /// ecartDuree and ecartAgios give the change in term and in interest caused by the event at
        /// indEcheance.
        /// </summary>
        void CalculerVREvenement(int indEcheance, EEvenement typeEvenement, double valeur, int ecartDuree, double ecartAgios);

        double DonneeControlProgressif();
    }
}
