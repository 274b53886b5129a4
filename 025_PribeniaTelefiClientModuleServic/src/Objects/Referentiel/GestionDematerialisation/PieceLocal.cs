/*
 * Holds one immutable piece entry: the base class keeps code, value, string code, order and active
 * flag, and this class adds a category code, a type code and a LibelleAccord string, and exposes
 * the base Text as Libelle.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionDematerialisation
{
    public class PieceLocal : RefObjectBase<int, int, IPiece>, IPiece
    {
        /// <summary>
        /// Kept private with no getter; only the category test below reads it.
        /// </summary>
        private readonly int CategorieACQCodeInternal;
        private readonly int TypeACQCodeInternal;
        private readonly string LibelleAccordInternal;
        public PieceLocal(int code, int value, string stringCode, long order, bool active, int categorieACQCode, int typeACQCode, string libelleAccord)
            : base(code, value, stringCode, order, active)
        {
            CategorieACQCodeInternal = categorieACQCode;
            TypeACQCodeInternal = typeACQCode;
            LibelleAccordInternal = libelleAccord;
        }

        public string Libelle
        {
            get { return Text; }
        }
        public int TypeACQCode
        {
            get { return TypeACQCodeInternal; }
        }

        public string LibelleAccord
        {
            get { return LibelleAccordInternal; }
        }

        /// <summary>
        /// The match is on Code alone. A null category always gives false, so
        /// PieceContainer.GetAllPieces(null) finds no PieceLocal.
        /// </summary>
        public bool EstPourCategorie(ICategoriePiece categoriePiece)
        {
            return categoriePiece != null && categoriePiece.Code == CategorieACQCodeInternal;
        }

    }
}
