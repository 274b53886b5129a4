/*
 * Deposited-document state of a pricing list, numbered 1 to 5, so the default 0 matches no member.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract]
    public enum TarifListEtatPiecesDeposees
    {
        [EnumMember] AucunePieceDeposee = 1,
        [EnumMember] AuMoinsUnePieceDeposee = 2,
        [EnumMember] AuMoinsUnePieceDeposeeAEtudier = 3,
        [EnumMember] DossierComplet = 4,
        [EnumMember] Attendues = 5
    }
}
