/*
 * Reports the result of integrating a case: a CodePrecoWeb, the vehicle URL, the external case
 * number and the TiersFiche flag.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification.Integration
{
    [DataContract]
    public class ConfirmationIntegrationAffaire
    {
        [DataMember]
        public int CodePrecoWeb
        {
            get;
            set;
        }

        [DataMember]
        public string URLVehicule { get; set; }

        [DataMember]
        public string NumeroAffaireExterne { get; set; }

        [DataMember]
        public bool TiersFiche { get; set; }

        /// <summary>
        /// Has no [DataMember], so the PDF bytes are never serialized and read null on the
        /// receiving side.
        /// </summary>
        public byte[] OffrePdf
        {
            get;
            set;
        }
    }
}
