using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Interface des méta données pour le gage
    /// </summary>
    public interface IMetaDonneesGage
    {
        /// <summary>
        /// Au moins un frais de gage applicable
        /// </summary>
        bool AFraisGage { get; }

        /// <summary>
        /// Obtient ou modifie une valeur indiquant si le gage est activé
        /// </summary>
        bool AvecGage { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant global HT du frais de gage
        /// </summary>
        double? MontantGlobalHT { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant global TTC du frais de gage
        /// </summary>
        double? MontantGlobalTTC { get; set; }

        /// <summary>
        /// Obtient ou modifie la taux du frais de gage
        /// </summary>
        double? TauxFrais { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant HT par période du frais de gage
        /// </summary>
        double? MontantParPeriodeHT { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant TTC par période du frais de gage
        /// </summary>
        double? MontantParPeriodeTTC { get; set; }

        /// <summary>
        /// Obtient ou modifie la valeur indiquant le numéro d'échéance du début de la période des frais de gage
        /// </summary>
        int? EcheanceNumeroDebut { get; set; }

        /// <summary>
        /// Obtient ou modifie la valeur indiquant le numéro d'échéance de fin de période des frais de gage
        /// </summary>
        int? EcheanceNumeroFin { get; set; }

        /// <summary>
        /// Obtient ou modifie l'étalement actuel des frais de gage
        /// </summary>
        int? Etalement { get; set; }

        /// <summary>
        /// Obtient ou modifie la valeur indiquant l'étalement minimum
        /// </summary>
        int? EtalementMin { get; set; }

        /// <summary>
        /// Obtient ou modifie la valeur indiquant l'étalement maximum
        /// </summary>
        int? EtalementMax { get; set; }

        /// <summary>
        /// Obtient ou modifie le frais
        /// </summary>
        IFraisGage FraisGage { get; set; }
    }
}
