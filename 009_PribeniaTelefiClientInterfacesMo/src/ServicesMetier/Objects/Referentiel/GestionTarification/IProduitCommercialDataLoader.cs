using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Loads the IProduitCommercial entries of the reference data for their container.
    /// </summary>
    public interface IProduitCommercialDataLoader : IRefObjectDataLoader<string, string, IProduitCommercial>
    {
    }
}
