/*
 * Origin of a contractual document. Members carry EnumMember without a Value, so the data contract
 * exchanges the member name itself, and renaming a member changes that exchanged value.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
    /// <summary>
    /// Provenance d'une pièce contractuelle
    /// </summary>
    [DataContract(Namespace = "")]
    public enum Provenance
    {
        [EnumMember]
        Client,

        [EnumMember]
        Apporteur,

        [EnumMember]
        Modeles,

        [EnumMember]
        PMA_Signature_Documents,

        [EnumMember]
        PMA_Signature_Justificatifs,

        [EnumMember]
        PMA_Signature_Pieces
    }
}
