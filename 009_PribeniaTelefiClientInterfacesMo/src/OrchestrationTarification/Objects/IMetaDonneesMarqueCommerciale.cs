using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Abstraction des métadonnées de l'orchestrateur pour les marques commerciales
    /// </summary>
    public interface IMetaDonneesMarqueCommerciale
    {
        /// <summary>
        /// Indique si l'onglet marque commerciale est actif pour l'apporteur pour la politique en cours
        /// </summary>
        bool AMarqueCommerciale { get; }

        /// <summary>
        /// Indique si une règle est appliquée pour la produit actif
        /// </summary>
        bool ARegleUtilisee { get; }

        /// <summary>
        /// Obtient ou modifie la marque commerciale sélectionnée
        /// </summary>
        IMarqueCommerciale MarqueCommerciale { get; set; }

        /// <summary>
        /// Obtient ou modifie la règle utilisée
        /// </summary>
        IMarqueCommercialeRegle RegleUtilisee { get; set; }
    }
}
