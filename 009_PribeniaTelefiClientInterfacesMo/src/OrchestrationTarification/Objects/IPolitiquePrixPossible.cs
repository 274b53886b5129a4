using System;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Métadonnées du filtre PolitiquesPrix
    /// </summary>
    public interface IPolitiquePrixPossible : IEquatable<IPolitiquePrixPossible>
    {
        /// <summary>
        /// Cet objet est-il sélectionnable ?
        /// </summary>
        bool EstSelectionnable { get; set; }

        /// <summary>
        /// Libellé de la politique de prix
        /// </summary>
        string Libelle { get; set; }

        /// <summary>
        /// Détail/Commentaire de la politique de prix
        /// </summary>
        string Details { get; set; }

        /// <summary>
        /// Commentaire utilisateur 
        /// </summary>
        string Commentaire { get; set; }

        /// <summary>
        /// Identifiant de la politique de prix.
        /// </summary>
        string IdPolitiquePrix { get; set; }

        /// <summary>
        /// Type de filtre cette politique prix
        /// </summary>
        ITypeFiltrePolitiquePrix TypeFiltrePolitiquePrix { get; set; }

        /// <summary>
        /// Représente les infos si le résultat correspond.
        /// </summary>
        Pribenia.Telefi.Bo.PolPrix.LimiteConditions LimitePolitiquePrix { get; set; }

        /// <summary>
        /// Affiche si le motif a bien été saisi et correspond aux limites de condition de l'utilisateur
        /// </summary>
        bool LimiteIsValid { get; set; }
    }
}
