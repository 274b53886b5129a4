using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    /// <summary>
    /// Container of the ISeuilTauxVR entries of the reference data.
    /// </summary>
    public interface ISeuilTauxVRContainer : IRefObjectContainer<int, int, ISeuilTauxVR>
    {
    }
}
