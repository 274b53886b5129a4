/*
 * Declares the ICategoriePiece container. It tests for the etude and contractual categories by
 * object or by int code. It returns lists filtered by Utilisateur, by selectability when adding,
 * and by emprunteur versus co-emprunteur and caution.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation
{
    public interface ICategoriePieceContainer : IRefObjectContainer<int, int, ICategoriePiece>
    {
        bool EstCategoriePiecesEtude(ICategoriePiece categoriePiece);
        bool EstCategoriePiecesEtude(int categoriePieceCode);
        bool EstCategoriePiecesContractuelles(ICategoriePiece categoriePiece);
        bool EstCategoriePiecesContractuelles(int categoriePieceCode);
        IList<ICategoriePiece> GetAll(Utilisateur utilisateur);
        IList<ICategoriePiece> GetAllSelectionnablesEnAjout();
        IList<ICategoriePiece> GetAllCategoriePourEmprunteur();
        IList<ICategoriePiece> GetAllCategoriePourCoEmprunteurEtCaution();
        /// <summary>
        /// Only the contractual category has a named accessor. The etude category can be tested but
        /// has no property that returns it.
        /// </summary>
        ICategoriePiece PiecesContractuelles { get; }
    }
}
