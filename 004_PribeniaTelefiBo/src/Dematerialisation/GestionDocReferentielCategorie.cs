/*
 * Describes a category from the document referential: integer code, label, type and display order.
 * Three independent flags set its visibility for agency, apporteur and client, so a category can
 * be visible to any combination of the three, including none.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
    [DebuggerDisplay(
        "GestionDocReferentielCategorie[Code={Code} / Libelle={Libelle} / TypeCategorieACQ={TypeCategorieACQ} / EstVisiblePourAgence={EstVisiblePourAgence} / EstVisiblePourApporteur={EstVisiblePourApporteur} / EstVisiblePourClient={EstVisiblePourClient}]"
        )]
    [DataContract]
    public class GestionDocReferentielCategorie
    {
        [DataMember] public int Code { get; set; }

        [DataMember] public bool EstVisiblePourAgence { get; set; }

        [DataMember] public bool EstVisiblePourApporteur { get; set; }

        [DataMember] public bool EstVisiblePourClient { get; set; }

        [DataMember] public string Libelle { get; set; }

        [DataMember] public long Ordre { get; set; }

        [DataMember] public string TypeCategorieACQ { get; set; }
    }
}
