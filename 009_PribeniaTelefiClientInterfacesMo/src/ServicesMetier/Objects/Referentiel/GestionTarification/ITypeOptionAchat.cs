/*
 * Describes one purchase-option type entry: a string-typed reference object with localizable data
 * and a Libelle.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public interface ITypeOptionAchat : IRefObject<string, string, ITypeOptionAchat>, IRegisterLocalizedData<ITypeOptionAchat>
    {
        #region Property
        string Libelle { get; }
        #endregion
    }
}
