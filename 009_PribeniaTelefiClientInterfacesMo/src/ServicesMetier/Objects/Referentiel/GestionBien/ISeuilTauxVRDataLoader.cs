using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    /// <summary>
    /// Loads the ISeuilTauxVR entries of the reference data for their container.
    /// </summary>
    public interface ISeuilTauxVRDataLoader : IRefObjectDataLoader<int, int, ISeuilTauxVR>
    {
    }
}
