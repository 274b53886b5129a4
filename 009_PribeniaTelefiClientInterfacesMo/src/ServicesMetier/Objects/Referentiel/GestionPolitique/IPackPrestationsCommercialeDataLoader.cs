using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    /// <summary>
    /// Loads the IPackPrestationsCommerciale entries of the reference data for their container.
    /// </summary>
    public interface IPackPrestationsCommercialeDataLoader : IRefObjectDataLoader<string, string, IPackPrestationsCommerciale>
    {
    }
}
