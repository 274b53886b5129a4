using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    /// <summary>
    /// Container of the IFraisGage entries of the reference data.
    /// </summary>
    public interface IFraisGageContainer : IRefObjectContainer<string, string, IFraisGage>
    {
    }
}
