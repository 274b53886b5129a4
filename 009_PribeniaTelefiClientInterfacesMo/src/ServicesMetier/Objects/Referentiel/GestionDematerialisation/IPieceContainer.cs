/*
 * Declares the IPiece container. Its only addition is a lookup of the pieces that belong to a
 * given ICategoriePiece.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation
{
    public interface IPieceContainer : IRefObjectContainer<int, int, IPiece>
    {
        IList<IPiece> GetAllPieces(ICategoriePiece categoriePiece);
    }
}
