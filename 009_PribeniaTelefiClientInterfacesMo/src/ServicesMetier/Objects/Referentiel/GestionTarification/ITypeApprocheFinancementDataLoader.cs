using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Loads the ITypeApprocheFinancement entries of the reference data for their container.
    /// </summary>
    public interface ITypeApprocheFinancementDataLoader : IRefObjectDataLoader<string, string, ITypeApprocheFinancement>
    {
    }
}
