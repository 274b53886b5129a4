using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using System;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Interface d'un glossaire des types de politiques prestations possibles
    /// </summary>
    public interface IPolitiquePrestationPossible : IEquatable<IPolitiquePrestationPossible>
    {
        /// <summary>
        /// Obtient ou modifie l'id de la politique prestation
        /// </summary>
        string IdPolitiquePrestation { get; set; }

        /// <summary>
        /// Obtient ou modifie le libellé de la polpre
        /// </summary>
        string Libelle { get; set; }

        /// <summary>
        /// Obtient ou modifie les détails, notamment les véhicules, du polpre
        /// </summary>
        string Details { get; set; }

        /// <summary>
        /// Obtient ou modifie un flag indiquant si la polpre est sélectionnable
        /// </summary>
        bool EstSelectionnable { get; set; }

        /// <summary>
        /// Obtient ou modifie le commentaire de la polpre
        /// </summary>
        string Commentaire { get; set; }

        /// <summary>
        /// Obtient ou modifie le type de filtre de sélection de la polpre
        /// </summary>
        ITypeFiltrePolitiquePrix TypeFiltrePolitiquePrix { get; set; }
    }
}
