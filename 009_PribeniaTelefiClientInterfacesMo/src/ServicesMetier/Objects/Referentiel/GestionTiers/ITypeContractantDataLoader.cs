using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Loads the ITypeContractant entries of the reference data for their container.
    /// </summary>
    public interface ITypeContractantDataLoader : IRefObjectDataLoader<string, string, ITypeContractant>
    {
    }
}
