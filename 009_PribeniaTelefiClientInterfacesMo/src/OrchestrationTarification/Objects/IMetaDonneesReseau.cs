using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using System;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Interface pour les metadonnées de l'orchestrateur pour les réseaux
    /// </summary>
    public interface IMetaDonneesReseau
    {
        /// <summary>
        /// Obtient une valeur indiquant si aucun réseau est disponible
        /// </summary>
        bool AReseau { get; }

        /// <summary>
        /// Obtient ou modifie le réseau en cours
        /// </summary>
        IReseau Reseau { get; set; }

        /// <summary>
        /// Obtient ou modifie la date qui est envoyée à DECLAFFAIRE pour l'affectation au réseau
        /// </summary>
        DateTime DateDemandeAffectationProduction { get; set; }

        /// <summary>
        /// Obtient ou modifie une valeur indiquant si le réseau a été forcé par un utilisateur
        /// </summary>
        bool EstReseauForce { get; set; }

        /// <summary>
        /// Obtient ou modifie une valeur indiquant si l'apporteur n'est pas associé au réseau marqué
        /// </summary>
        bool EstApporteurNonAssocieReseauMarque { get; set; }
    }
}
