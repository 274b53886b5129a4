using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    /// <summary>
    /// Objet nécessaire pour l'affichage du support durable (Informations sur le client)
    /// </summary>
    [DataContract(Namespace = "")]
    public class SupportDurableClient
    {
        /// <summary>
        /// Objet contenant les informations sur l'expérience du client
        /// </summary>
        [DataMember]
        public virtual SDCLIENT_Experience Experience { get; set; }

        /// <summary>
        /// Objet contenant les informations sur le besoin du client
        /// </summary>
        [DataMember]
        public virtual SDCLIENT_Besoin Besoin { get; set; }

        /// <summary>
        /// Objet contenant les informations sur la préconisation que l'on émet vis-à-vis du client
        /// </summary>
        [DataMember]
        public virtual SDClient_Proposition Proposition { get; set; }
    }
}
