using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision
{
    /// <summary>
    /// Container of the ITypeEnquete entries of the reference data.
    /// </summary>
    public interface ITypeEnqueteContainer : IRefObjectContainer<string, string, ITypeEnquete>
    {
    }
}
