using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs
{
    /// <summary>
    /// Calculateur de taux.
    /// </summary>
    public interface ITauxCalculateur
    {
        /// <summary>
        /// Calcul le taux TTC et le taux HT par le rapport du montant TTC ou HT par le prix d'achat TTC.
        /// </summary>
        /// <param name="demande">Demande.</param>
        /// <param name="montantTTC">Montant TTC.</param>
        /// <param name="montantHT">Montant HT.</param>
        /// <param name="tauxTTC">Taux TTC.</param>
        /// <param name="tauxHT">Taux HT.</param>
        void CalculTauxParRapportMontantPrixAchat(IDemande demande, double? montantTTC, double? montantHT, out double? tauxTTC, out double? tauxHT);

        /// <summary>
        /// Calcul le taux HT par le rapport du montant HT par le prix d'achat.
        /// </summary>
        /// <param name="demande">Demande.</param>
        /// <param name="montant">Montant.</param>
        /// <returns>Taux Ht</returns>
        double? CalculTauxParRapportMontantPrixAchatHT(IDemande demande, double? montant);

        /// <summary>
        /// Calcul le taux TTC par le rapport du montant TTC par le prix d'achat.
        /// </summary>
        /// <param name="demande">Demande.</param>
        /// <param name="montant">Montant.</param>
        /// <returns>Taux TTC</returns>
        double? CalculTauxParRapportMontantPrixAchatTTC(IDemande demande, double? montant);

        /// <summary>
        /// Calcul le montant HT à partir d'un taux par le rapport du montant HT par le prix d'achat.
        /// </summary>
        /// <param name="demande">Demande.</param>
        /// <param name="taux">Taux.</param>
        /// <returns>Montant Ht</returns>
        double? CalculValeurDepuisTauxParRapportMontantPrixAchatHT(IDemande demande, double? taux);

        /// <summary>
        /// Calcul le montant TTC à partir d'un taux par le rapport du montant TTC par le prix d'achat.
        /// </summary>
        /// <param name="demande">Demande.</param>
        /// <param name="taux">Taux.</param>
        /// <returns>Montant TTC</returns>
        double? CalculValeurDepuisTauxParRapportMontantPrixAchatTTC(IDemande demande, double? taux);

        /// <summary>
        /// Retourner le taux central.
        /// </summary>
        /// <param name="x">Value 1.</param>
        /// <param name="y">Value 2.</param>
        /// <returns>Taux de la centrale.</returns>
        double? GetTaux(double? x, double? y);

        /// <summary>
        /// Retourner la valeur a partir du taux.
        /// </summary>
        /// <param name="valeur">Valeur.</param>
        /// <param name="taux">Taux sous format %.</param>
        /// <returns>Valeur a partir du taux.</returns>
        double? GetValeur(double? valeur, double? taux);
    }
}
