using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation
{
    /// <summary>
    /// Loads the ICategoriePiece entries of the reference data for their container.
    /// </summary>
    public interface ICategoriePieceDataLoader : IRefObjectDataLoader<int, int, ICategoriePiece>
    {
    }
}
