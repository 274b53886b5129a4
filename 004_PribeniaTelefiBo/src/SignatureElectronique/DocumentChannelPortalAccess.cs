/*
 * Data contract holding the access identifiers for the client and co-contractor spaces, plus
 * nullable purge flags where null means no value was given.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    [DataContract(Namespace = "")]
    public class DocumentChannelPortalAccess
    {
        [DataMember]
        public virtual string ClientAccessId { get; set; }
        [DataMember]
        public virtual string CoContractantAccessId { get; set; }
        [DataMember]
        public virtual bool? EstEspaceClientPurge { get; set; }
        [DataMember]
        public virtual bool? EstEspaceCoContractantPurge { get; set; }
    }
}
