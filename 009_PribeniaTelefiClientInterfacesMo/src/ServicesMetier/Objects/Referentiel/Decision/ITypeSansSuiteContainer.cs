using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision
{
    /// <summary>
    /// Container of the ITypeSansSuite entries of the reference data.
    /// </summary>
    public interface ITypeSansSuiteContainer : IRefObjectContainer<string, string, ITypeSansSuite>
    {
    }
}
