using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Interface pour les metadonnées de l'orchestrateur pour les sociétés de gestion
    /// </summary>
    public interface IMetaDonneesSocieteGestion
    {
        /// <summary>
        /// Obtient une valeur indiquant si au moins une société de gestion existe
        /// </summary>
        bool ASocieteGestion { get; }

        /// <summary>
        /// Obtient ou modifie la société de gestion en cours
        /// </summary>
        ISocieteGestion SocieteGestion { get; set; }

        /// <summary>
        /// Obtient ou modifie la valeur indiquant si la société de gestion a été forcée par un utilisateur
        /// </summary>
        bool EstSocieteGestionForcee { get; set; }
    }
}
