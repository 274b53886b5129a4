using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    /// <summary>
    /// Loads the ITypeFiltrePolitiquePrix entries of the reference data for their container.
    /// </summary>
    public interface ITypeFiltrePolitiquePrixDataLoader : IRefObjectDataLoader<string, string, ITypeFiltrePolitiquePrix>
    {
    }
}
