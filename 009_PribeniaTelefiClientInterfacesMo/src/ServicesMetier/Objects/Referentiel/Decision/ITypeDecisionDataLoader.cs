using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision
{
    /// <summary>
    /// Loads the ITypeDecision entries of the reference data for their container.
    /// </summary>
    public interface ITypeDecisionDataLoader : IRefObjectDataLoader<string, string, ITypeDecision>
    {
    }
}
