/*
 * Describes one rate-type entry. Unlike most sibling entries, its second IRefObject type argument
 * is int rather than string.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public interface ITypeTaux : IRefObject<string, int, ITypeTaux>, IRegisterLocalizedData<ITypeTaux>
    {
        #region Property
        string Libelle { get; }
        #endregion
    }
}
