using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel
{
    /// <summary>
    /// Loads the IParametre entries of the reference data for their container.
    /// </summary>
    public interface IParametreDataLoader : IRefObjectDataLoader<string, string, IParametre>
    {
    }
}
