using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier
{
    /// <summary>
    /// Container of the ICodeBanque entries of the reference data.
    /// </summary>
    public interface ICodeBanqueContainer : IRefObjectContainer<string, string, ICodeBanque>
    {
    }
}
