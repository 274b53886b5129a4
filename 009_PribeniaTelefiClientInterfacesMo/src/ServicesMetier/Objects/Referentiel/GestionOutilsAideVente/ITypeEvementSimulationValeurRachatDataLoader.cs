using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionOutilsAideVente
{
    /// <summary>
    /// Loads the ITypeEvementSimulationValeurRachat entries of the reference data for their container.
    /// </summary>
    public interface ITypeEvementSimulationValeurRachatDataLoader : IRefObjectDataLoader<int, string, ITypeEvementSimulationValeurRachat>
    {
    }
}
