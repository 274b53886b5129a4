using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Loads the IVilleRCS entries of the reference data for their container.
    /// </summary>
    public interface IVilleRCSDataLoader : IRefObjectDataLoader<string, string, IVilleRCS>
    {
    }
}
