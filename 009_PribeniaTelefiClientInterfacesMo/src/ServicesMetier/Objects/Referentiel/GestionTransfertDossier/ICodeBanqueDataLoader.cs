using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier
{
    /// <summary>
    /// Loads the ICodeBanque entries of the reference data for their container.
    /// </summary>
    public interface ICodeBanqueDataLoader : IRefObjectDataLoader<string, string, ICodeBanque>
    {
    }
}
