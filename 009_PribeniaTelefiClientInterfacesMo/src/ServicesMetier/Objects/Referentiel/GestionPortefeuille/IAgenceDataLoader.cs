using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille
{
    /// <summary>
    /// Loads the IAgence entries of the reference data for their container.
    /// </summary>
    public interface IAgenceDataLoader : IRefObjectDataLoader<string, string, IAgence>
    {
    }
}
