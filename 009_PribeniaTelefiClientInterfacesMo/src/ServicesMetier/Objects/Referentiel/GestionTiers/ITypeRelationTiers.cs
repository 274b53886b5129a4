using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Party relation type, restricted to some party sub-types.
    /// </summary>
    public interface ITypeRelationTiers : IRefObject<string, string, ITypeRelationTiers>, IRegisterLocalizedData<ITypeRelationTiers>
    {
        #region Property

        /// <summary>
        /// Display label of the relation type.
        /// </summary>
        string Libelle { get; }

        #endregion


        #region Methodes publiques

        /// <returns>
        /// <c>true</c> si le <paramref name="sousTypeTiers"/> est associé à ce type de relation; sinon <c>false</c>.
        /// </returns>
        bool EstTypeRelationTiersPourSousTypeTiers(ISousTypeTiers sousTypeTiers);

        /// <returns>
        /// <c>true</c> si le <paramref name="sousTypeTiersCode"/> est associé à ce type de relation; sinon <c>false</c>.
        /// </returns>
        bool EstTypeRelationTiersPourSousTypeTiers(string sousTypeTiersCode);
        #endregion
    }
}
