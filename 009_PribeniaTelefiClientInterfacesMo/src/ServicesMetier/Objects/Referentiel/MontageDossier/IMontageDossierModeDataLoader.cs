using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier
{
    /// <summary>
    /// Loads the IMontageDossierMode entries of the reference data for their container.
    /// </summary>
    public interface IMontageDossierModeDataLoader : IRefObjectDataLoader<string, string, IMontageDossierMode>
    {
    }
}
