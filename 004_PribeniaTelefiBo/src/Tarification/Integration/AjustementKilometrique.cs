/*
 * Holds one band from BorneMin to BorneMax with its Montant; nothing enforces BorneMin not
 * exceeding BorneMax.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification.Integration
{
    [DataContract]
    public class AjustementKilometrique
    {
        [DataMember]
        public decimal BorneMin { get; set; }

        [DataMember]
        public decimal BorneMax { get; set; }

        [DataMember]
        public decimal Montant { get; set; }
    }
}
