/*
 * Describes one contracting-party type as a pairing of a third-party type code and a sub-type
 * code, plus a Libelle.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Représentation d'un type contractant.
    /// </summary>
    public interface ITypeContractant : IRefObject<string, string, ITypeContractant>, IRegisterLocalizedData<ITypeContractant>
    {
        #region Property


        /// <summary>
        /// The container's two-argument tests take these two codes in the order type first, then
        /// sub-type.
        /// </summary>
        string CodeTypeSousTiers { get; }

        string CodeTypeTiers { get; }

        string Libelle { get; }

        #endregion
    }
}
