using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Loads the IOrigineApport entries of the reference data for their container.
    /// </summary>
    public interface IOrigineApportDataLoader : IRefObjectDataLoader<string, string, IOrigineApport>
    {
    }
}
