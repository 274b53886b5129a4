using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille
{
    /// <summary>
    /// Container of the IAgence entries of the reference data.
    /// </summary>
    public interface IAgenceContainer : IRefObjectContainer<string, string, IAgence>
    {
    }
}
