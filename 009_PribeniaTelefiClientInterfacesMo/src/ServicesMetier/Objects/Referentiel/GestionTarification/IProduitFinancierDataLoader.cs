using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Loads the IProduitFinancier entries of the reference data for their container.
    /// </summary>
    public interface IProduitFinancierDataLoader : IRefObjectDataLoader<string, string, IProduitFinancier>
    {
    }
}
