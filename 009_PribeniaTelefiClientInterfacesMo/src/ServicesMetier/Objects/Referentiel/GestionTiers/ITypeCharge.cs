/*
 * Describes one charge-type entry, a string-typed reference object with localizable data and a
 * Libelle.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    public interface ITypeCharge : IRefObject<string, string, ITypeCharge>, IRegisterLocalizedData<ITypeCharge>
    {
        string Libelle { get; }
    }
}
