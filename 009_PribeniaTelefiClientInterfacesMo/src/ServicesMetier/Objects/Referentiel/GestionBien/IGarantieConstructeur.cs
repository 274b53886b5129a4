using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    /// <summary>
    /// A manufacturer warranty, its value being the duration given by the reference data.
    /// </summary>
    public interface IGarantieConstructeur : IRefObject<int, int, IGarantieConstructeur>
    {
    }
}
