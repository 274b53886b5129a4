using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision
{
    /// <summary>
    /// Container of the ITypeForcage entries of the reference data.
    /// </summary>
    public interface ITypeForcageContainer : IRefObjectContainer<string, string, ITypeForcage>
    {
    }
}
