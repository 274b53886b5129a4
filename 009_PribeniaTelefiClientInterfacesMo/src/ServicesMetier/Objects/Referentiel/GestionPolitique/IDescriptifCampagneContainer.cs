using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    /// <summary>
    /// Container of the IDescriptifCampagne entries of the reference data.
    /// </summary>
    public interface IDescriptifCampagneContainer : IRefObjectContainer<string, string, IDescriptifCampagne>
    {
    }
}
