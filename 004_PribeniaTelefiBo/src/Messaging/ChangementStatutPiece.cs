/*
 * Carries a status change keyed by TarificationId: the new status, the previous status and the
 * event code that caused the change.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Messaging
{
    public class ChangementStatutPiece
    {
        [DataMember]
        public string TarificationId { get; set; }
        [DataMember]
        public string CodeEvenement { get; set; }
        [DataMember]
        public string Statut { get; set; }
        [DataMember]
        public string StatutPrecedent { get; set; }

    }
}
