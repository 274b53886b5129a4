using System;
using System.Collections.Generic;

using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.ReseauCommercial;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques.Filtrage
{
    /// <summary>
    /// Représente les contrats à appliquer lors du filtrage des politiques
    /// </summary>
    public interface IPolitique
    {
        #region Propriétés

        /// <summary>
        /// Code
        /// </summary>
        string Code { get; }

        /// <summary>
        /// Date fin de commercialisation
        /// </summary>
        DateTime? DateFinCommercialisation { get; }

        /// <summary>
        /// Liste des gammes
        /// </summary>
        IList<PolitiquePrixPrestationGamme> ListGamme { get; }

        /// <summary>
        /// Liste des marques
        /// </summary>
        IList<Marque> ListMarque { get; }

        /// <summary>
        /// Liste des MODELE
        /// </summary>
        IList<PolitiquePrixPrestationModele> ListModele { get; }

        /// <summary>
        /// Liste des NATURES
        /// </summary>
        IList<Nature> ListNature { get; }

        /// <summary>
        /// Liste des SOCIETE_GESTION
        /// </summary>
        IList<SocieteGestion> ListSocieteGestion { get; }

        /// <summary>
        /// Liste des CONCESSION
        /// </summary>
        IList<AffectationConcession> ListConcession { get; }

        /// <summary>
        /// Liste des RESEAU
        /// </summary>
        IList<Reseau> ListReseau { get; }

        /// <summary>
        /// Liste des ORIGINE
        /// </summary>
        IList<Origine> ListOrigine { get; }

        /// <summary>
        /// Liste des GROUPE_EXCLUS
        /// </summary>
        IList<AffectationGroupe> ListGroupeExclus { get; }

        #endregion
    }
}
