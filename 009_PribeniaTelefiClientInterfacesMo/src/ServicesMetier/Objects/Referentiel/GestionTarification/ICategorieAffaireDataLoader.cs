using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Loads the ICategorieAffaire entries of the reference data for their container.
    /// </summary>
    public interface ICategorieAffaireDataLoader : IRefObjectDataLoader<string, string, ICategorieAffaire>
    {
    }
}
