using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation
{
    /// <summary>
    /// Loads the IStatutPiece entries of the reference data for their container.
    /// </summary>
    public interface IStatutPieceDataLoader : IRefObjectDataLoader<string, string, IStatutPiece>
    {
    }
}
