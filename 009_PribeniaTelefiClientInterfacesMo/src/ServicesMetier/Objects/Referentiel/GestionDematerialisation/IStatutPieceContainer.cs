/*
 * Declares the IStatutPiece container with six named statuses, each with a pair of Est tests. It
 * also has a list query that leaves out the abandoned status.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation
{
    public interface IStatutPieceContainer : IRefObjectContainer<string, string, IStatutPiece>
    {
        IStatutPiece Abandonne { get; }
        IStatutPiece Conforme { get; }
        IStatutPiece EnAttente { get; }
        IStatutPiece Illisible { get; }
        IStatutPiece Incomplet { get; }
        IStatutPiece NonConforme { get; }
        /// <summary>
        /// Each pair takes either the status object or a raw code string. A caller holding one form
        /// does not have to resolve it to the other first.
        /// </summary>
        bool EstAbandonne(IStatutPiece statutPiece);
        bool EstAbandonne(string statutPieceCode);
        bool EstConforme(IStatutPiece statutPiece);
        bool EstConforme(string statutPieceCode);
        bool EstEnAttente(IStatutPiece statutPiece);
        bool EstEnAttente(string statutPieceCode);
        bool EstIllisible(IStatutPiece statutPiece);
        bool EstIllisible(string statutPieceCode);
        bool EstIncomplet(IStatutPiece statutPiece);
        bool EstIncomplet(string statutPieceCode);
        bool EstNonConforme(IStatutPiece statutPiece);
        bool EstNonConforme(string statutPieceCode);
        IList<IStatutPiece> GetAllStatutExceptAbandonnee();
    }
}
