using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision
{
    /// <summary>
    /// Loads the ITypeForcage entries of the reference data for their container.
    /// </summary>
    public interface ITypeForcageDataLoader : IRefObjectDataLoader<string, string, ITypeForcage>
    {
    }
}
