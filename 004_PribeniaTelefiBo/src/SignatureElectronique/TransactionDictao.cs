using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    /// <summary>
    /// Contains informations and object from web services
    /// </summary>
    [DataContract(Namespace = "")]
    public class TransactionDictao
    {
        /// <summary>
        /// Id matching dictao's transaction in the system
        /// </summary>
        [DataMember]
        public virtual string TransactionId { get; set; }

        /// <summary>
        /// AccessID for browser
        /// </summary>
        [DataMember]
        public virtual string ClientAccessId { get; set; }

        /// <summary>
        /// AccessID for browser (not mandatory)
        /// </summary>
        [DataMember]
        public virtual string CoContractantAccessId { get; set; }

        /// <summary>
        /// Null means the purge state is unknown.
        /// </summary>
        [DataMember]
        public virtual Nullable<bool> EstPurgee { get; set; }
    }
}
