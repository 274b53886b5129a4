/*
 * Flattened view of one expected piece for a client. It carries both code and label for category,
 * type and piece, plus order, requirement type, file type and status. Unlike
 * GestionDocPieceAttendue, its numbers are non-nullable, so an absent value stays zero.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
    [DataContract]
    public class GestionDocPieceAttendueClient
    {
        [DataMember] public int CategorieACQCode { get; set; }

        [DataMember] public string CategorieACQLibelle { get; set; }

        [DataMember] public string Commentaire { get; set; }

        [DataMember] public string DossierType { get; set; }

        [DataMember] public string ExigenceType { get; set; }

        [DataMember] public long Id { get; set; }

        /// <summary>
        /// Ordre is an int here, while both referential classes use long.
        /// </summary>
        [DataMember] public int Ordre { get; set; }
        
        [DataMember] public int PieceCode { get; set; }

        [DataMember] public string PieceLibelle { get; set; }

        [DataMember] public string PieceStatut { get; set; }

        [DataMember] public int TypeACQCode { get; set; }

        [DataMember] public string TypeACQLibelle { get; set; }
    }
}
