using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    /// <summary>
    /// Container of the IPackPrestationsCommerciale entries of the reference data.
    /// </summary>
    public interface IPackPrestationsCommercialeContainer : IRefObjectContainer<string, string, IPackPrestationsCommerciale>
    {
    }
}
