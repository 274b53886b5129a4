/*
 * Describes a piece type from the document referential. CategorieACQCode links it to a category
 * and TypeACQCode to a type, and it also has a label, an agreement label and a display order.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
    [DebuggerDisplay(
        "GestionDocReferentielPiece[Code={Code} / Libelle={Libelle} / CategorieACQCode={CategorieACQCode} / TypeACQCode={TypeACQCode}]"
        )]
    [DataContract]
    public class GestionDocReferentielPiece
    {
        [DataMember] public int CategorieACQCode { get; set; }

        [DataMember] public int Code { get; set; }

        [DataMember] public string Libelle { get; set; }

        [DataMember] public string LibelleAccord { get; set; }

        [DataMember] public long Ordre { get; set; }

        [DataMember] public int TypeACQCode { get; set; }
    }
}
