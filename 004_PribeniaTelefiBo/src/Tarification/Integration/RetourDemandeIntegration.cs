/*
 * Answers an integration request: whether the case was integrated, its recommendation code, the
 * case number and the offer PDF bytes.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification.Integration
{
    [DataContract]
    public class RetourDemandeIntegration
    {
        [DataMember]
        public bool Integre
        {
            get;
            set;
        }

        [DataMember]
        public RetourPreconisation Preconisation
        {
            get;
            set;
        }

        [DataMember]
        public string NumeroAffaire
        {
            get;
            set;
        }

        [DataMember]
        public byte[] OffrePdf
        {
            get;
            set;
        }

        /// <summary>
        /// No [DataMember], so CleInfoTrace stays local and is never written to the message.
        /// </summary>
        public string CleInfoTrace { get; set; }
    }
}
