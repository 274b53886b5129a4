/*
 * Reports the state of one contractual document after a check. It gives the document's category,
 * number and version, the control run with its label and reason, a message, the piece status and
 * the provenance. ResultatControleContrat carries a list of these.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
    [DataContract]
    public class EtatPieceContractuelle
    {
        [DataMember] public string CategorieDocument { get; set; }

        [DataMember] public string CodeControle { get; set; }

        [DataMember] public StatutPiece Etat { get; set; }

        [DataMember] public string NumeroDocument { get; set; }

        [DataMember] public string LibelleControle { get; set; }

        [DataMember] public string LibelleDocument { get; set; }

        [DataMember]
        public string LibelleMotif { get; set; }

        [DataMember] public string Message { get; set; }

        [DataMember] public string VersionDocument { get; set; }

        [DataMember] public Provenance TypeProvenance { get; set; }
    }
}
