/*
 * Declares an int-keyed reference object with two labels and an int TypeACQCode. It can test
 * whether it belongs to a given ICategoriePiece.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation
{
    public interface IPiece : IRefObject<int, int, IPiece>
    {
        string Libelle { get; }
        int TypeACQCode { get; }
        string LibelleAccord { get; }
        bool EstPourCategorie(ICategoriePiece categoriePiece);
    }
}
