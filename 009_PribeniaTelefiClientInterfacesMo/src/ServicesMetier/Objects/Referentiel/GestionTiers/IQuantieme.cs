using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Quantième entry, each tied to one financial product through ProduitFinancierCode.
    /// </summary>
    public interface IQuantieme : IRefObject<string, string, IQuantieme>, IRegisterLocalizedData<IQuantieme>
    {
        #region Property

        /// <summary>
        /// Display label of the quantième.
        /// </summary>
        string Libelle { get; }

        /// <summary>
        /// Code of the financial product this quantième applies to.
        /// </summary>
        string ProduitFinancierCode { get; }

        #endregion


        #region Methodes publiques

        /// <returns>
        /// <c>true</c> si le <paramref name="produitFinancier"/> est associé à ce quantième; sinon <c>false</c>.
        /// </returns>
        bool EstQuantiemePourProduitFinancier(IProduitFinancier produitFinancier);

        /// <returns>
        /// <c>true</c> si le <paramref name="produitFinancierCode"/> est associé à ce quantième; sinon <c>false</c>.
        /// </returns>
        bool EstQuantiemePourProduitFinancier(string produitFinancierCode);
        #endregion
    }
}
