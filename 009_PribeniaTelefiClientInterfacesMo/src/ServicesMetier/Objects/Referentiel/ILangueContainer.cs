using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel
{
    /// <summary>
    /// Container of the ILangue entries of the reference data.
    /// </summary>
    public interface ILangueContainer : IRefObjectContainer<string, string, ILangue>
    {
    }
}
