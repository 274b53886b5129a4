using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel
{
    /// <summary>
    /// Loads the ILangue entries of the reference data for their container.
    /// </summary>
    public interface ILangueDataLoader : IRefObjectDataLoader<string, string, ILangue>
    {
    }
}
