using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Party-role reference data: surety, co-contractor and contractor.
    /// </summary>
    public interface IRoleTiersContainer : IRefObjectContainer<string, string, IRoleTiers>
    {
        #region Property

        /// <summary>
        /// Role of a party that stands as guarantor.
        /// </summary>
        IRoleTiers Caution { get; }

        /// <summary>
        /// Role of a party that signs as co-contractor.
        /// </summary>
        IRoleTiers CoContractant { get; }

        /// <summary>
        /// Role of a party that signs as the main contractor.
        /// </summary>
        IRoleTiers Contractant { get; }

        #endregion


        #region Methodes publiques

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="roleTiers"/> correspond à un rôle de caution.
        /// </returns>
        bool EstCaution(IRoleTiers roleTiers);

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="roleTiersCode"/> correspond à un rôle de caution.
        /// </returns>
        bool EstCaution(string roleTiersCode);

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="roleTiers"/> correspond à un rôle de cocontractant.
        /// </returns>
        bool EstCoContractant(IRoleTiers roleTiers);

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="roleTiersCode"/> correspond à un rôle de cocontractant.
        /// </returns>
        bool EstCoContractant(string roleTiersCode);

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="roleTiers"/> correspond à un rôle de contractant.
        /// </returns>
        bool EstContractant(IRoleTiers roleTiers);

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="roleTiersCode"/> correspond à un rôle de contractant.
        /// </returns>
        bool EstContractant(string roleTiersCode);

        #endregion
    }
}
