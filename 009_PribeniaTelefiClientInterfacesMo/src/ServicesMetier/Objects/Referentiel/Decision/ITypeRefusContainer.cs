using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision
{
    /// <summary>
    /// Container of the ITypeRefus entries of the reference data.
    /// </summary>
    public interface ITypeRefusContainer : IRefObjectContainer<string, string, ITypeRefus>
    {
    }
}
