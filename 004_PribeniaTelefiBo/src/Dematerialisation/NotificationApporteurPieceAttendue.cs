/*
 * Carries one expected-piece notification as four strings: type, comment, tiers and status.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
    [DataContract]
    public class NotificationApporteurPieceAttendue
    {
        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string Commentaire { get; set; }

        [DataMember]
        public string Tiers { get; set; }

        [DataMember]
        public string Statut { get; set; }
    }
}
