using System.Collections.Generic;

using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Profession reference data; lists can be filtered by party sub-type.
    /// </summary>
    public interface IProfessionContainer : IRefObjectContainer<string, string, IProfession>
    {
        #region Property

        /// <summary>
        /// Dirigeant.
        /// </summary>
        IProfession Dirigeant { get; }

        #endregion


        #region Methodes publiques

        /// <returns>
        /// Retourne la liste de tous les profession actives pour le sous type de tiers concerné en référence.
        /// </returns>
        IList<IProfession> GetAllActive(ISousTypeTiers sousTypeTiers);

        /// <returns>
        /// Retourne la liste de toutes les professions actives pour le sous type de tiers concerné par code.
        /// </returns>
        IList<IProfession> GetAllActive(string sousTypeTiersCode);
        #endregion
    }
}
