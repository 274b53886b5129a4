using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision
{
    /// <summary>
    /// Loads the ITypeSansSuite entries of the reference data for their container.
    /// </summary>
    public interface ITypeSansSuiteDataLoader : IRefObjectDataLoader<string, string, ITypeSansSuite>
    {
    }
}
