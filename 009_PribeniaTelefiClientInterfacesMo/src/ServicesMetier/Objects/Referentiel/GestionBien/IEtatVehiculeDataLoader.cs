using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    /// <summary>
    /// Loads the IEtatVehicule entries of the reference data for their container.
    /// </summary>
    public interface IEtatVehiculeDataLoader : IRefObjectDataLoader<string, string, IEtatVehicule>
    {
    }
}
