using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille
{
    /// <summary>
    /// Loads the IService entries of the reference data for their container.
    /// </summary>
    public interface IServiceDataLoader : IRefObjectDataLoader<string, string, IService>
    {
    }
}
