using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Représentation d'une profession.
    /// </summary>
    public interface IProfession : IRefObject<string, string, IProfession>, IRegisterLocalizedData<IProfession>
    {
        #region Property

        /// <summary>
        /// Display label of the profession.
        /// </summary>
        string Libelle { get; }

        #endregion


        #region Methodes publiques

        /// <returns>
        /// <c>true</c> si le <paramref name="sousTypeTiers"/> est associé à cette profession; sinon <c>false</c>.
        /// </returns>
        bool EstProfessionPourSousTypeTiers(ISousTypeTiers sousTypeTiers);

        /// <returns>
        /// <c>true</c> si le <paramref name="sousTypeTiersCode"/> est associé à cette profession; sinon <c>false</c>.
        /// </returns>
        bool EstProfessionPourSousTypeTiers(string sousTypeTiersCode);
        #endregion
    }
}
