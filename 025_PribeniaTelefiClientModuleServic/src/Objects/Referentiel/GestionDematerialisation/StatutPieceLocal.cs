/*
 * Piece-status reference entry that passes code, value, string code, order and active flag
 * unchanged to RefObjectBase, and exposes the inherited Text as Libelle, so Libelle shows the text
 * set in StatutPieceDataLoader.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionDematerialisation
{
    public class StatutPieceLocal : RefObjectBase<string, string, IStatutPiece>, IStatutPiece
    {
        public StatutPieceLocal(string code, string value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        {
        }
        public string Libelle
        {
            get
            {
                return Text;
            }
        }
    }
}
