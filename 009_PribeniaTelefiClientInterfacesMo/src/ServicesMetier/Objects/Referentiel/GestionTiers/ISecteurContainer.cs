using System.Collections.Generic;

using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Business-sector reference data, filterable by party sub-type given either as a reference or
    /// as a code.
    /// </summary>
    public interface ISecteurContainer : IRefObjectContainer<string, string, ISecteur>
    {
        #region Methodes publiques

        /// <returns>
        /// Retourne la liste de tous les secteurs actifs pour le sous type de tiers concerné par référence.
        /// </returns>
        IList<ISecteur> GetAllActive(ISousTypeTiers sousTypeTiers);

        /// <returns>
        /// Retourne la liste de tous les secteurs actifs pour le sous type de tiers concerné par code.
        /// </returns>
        IList<ISecteur> GetAllActive(string sousTypeTiersCode);
        #endregion
    }
}
