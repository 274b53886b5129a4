using System.Collections.Generic;

using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Employment-contract reference data, with the well-known contracts as properties.
    /// </summary>
    public interface IContratTravailContainer : IRefObjectContainer<string, string, IContratTravail>
    {
        #region Property

        /// <summary>
        /// Stay-at-home entry.
        /// </summary>
        IContratTravail AuFoyer { get; }

        IContratTravail Autre { get; }

        IContratTravail CDD { get; }

        IContratTravail CDI { get; }

        IContratTravail Chomeur { get; }

        IContratTravail Etudiant { get; }

        IContratTravail Invalide { get; }

        /// <summary>
        /// Non-salaried worker entry.
        /// </summary>
        IContratTravail NonSalarie { get; }

        /// <summary>
        /// Entry for a person of independent means.
        /// </summary>
        IContratTravail Rentier { get; }

        IContratTravail Retraite { get; }

        IContratTravail Saisonnier { get; }

        #endregion


        #region Methodes publiques

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="contratTravailCode"/> correspond à un  code de contrat de travail autorisant la saisie d'un employeur.
        /// </returns>
        bool EstContratTravailAvecEmployeur(string contratTravailCode);

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="contratTravail"/> correspond à un  code de contrat de travail autorisant la saisie d'un employeur.
        /// </returns>
        bool EstContratTravailAvecEmployeur(IContratTravail contratTravail);

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="contratTravailCode"/> correspond à un  code de contrat de travail qui impose la saisie d'un employeur.
        /// </returns>
        bool EstContratTravailAvecEmployeurObligatoire(string contratTravailCode);

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="contratTravail"/> correspond à un  code de contrat de travail qui impose la saisie d'un employeur.
        /// </returns>
        bool EstContratTravailAvecEmployeurObligatoire(IContratTravail contratTravail);


        /// <returns>
        /// Retourne la liste de tous les contrats actifs pour le sous type  tiers concerné par référence.
        /// </returns>
        IList<IContratTravail> GetAllActive(ISousTypeTiers sousTypeTiers);

        /// <returns>
        /// Retourne la liste de tous les contrats actifs pour le sous type de tiers concerné par code.
        /// </returns>
        IList<IContratTravail> GetAllActive(string sousTypeTiersCode);

        #endregion
    }
}
