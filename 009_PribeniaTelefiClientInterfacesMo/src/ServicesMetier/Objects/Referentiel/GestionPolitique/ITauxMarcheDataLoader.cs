using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    /// <summary>
    /// Loads the ITauxMarche entries of the reference data for their container.
    /// </summary>
    public interface ITauxMarcheDataLoader : IRefObjectDataLoader<string, double, ITauxMarche>
    {
    }
}
