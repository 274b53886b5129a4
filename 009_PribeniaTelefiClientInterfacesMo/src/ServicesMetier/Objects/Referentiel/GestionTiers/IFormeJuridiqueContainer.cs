using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Container of the IFormeJuridique entries of the reference data.
    /// </summary>
    public interface IFormeJuridiqueContainer : IRefObjectContainer<string, string, IFormeJuridique>
    {
    }
}
