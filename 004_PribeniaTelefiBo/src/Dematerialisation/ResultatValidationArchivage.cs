/*
 * Returns an archiving validation result: the traceability sheet bytes and their presence status.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
    [DataContract]
    public class ResultatValidationArchivage
    {
        [DataMember]
        public byte[] FicheTracabilite { get; set; }

        [DataMember]
        public StatutFicheTraca PresenceFicheTracabilite { get; set; }

    }
}
