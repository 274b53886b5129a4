/*
 * Serializable data contract that ties a commercial brand code and label to a client-space URL, an
 * ApplicationId, a configuration key name and a Royaume value. Every member is a plain string.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    [DataContract(Namespace = "")]
    public class RoyaumeEspaceClient
    {
        [DataMember]
        public virtual string CodeMarqueCommerciale { get; set; }

        [DataMember]
        public virtual string LibelleMarqueCommerciale { get; set; }

        [DataMember]
        public virtual string UrlEspaceClient { get; set; }

        [DataMember]
        public virtual string ApplicationId { get; set; }

        [DataMember]
        public virtual string CleConfigurationMotDePasseApplication { get; set; }

        [DataMember]
        public virtual string Royaume { get; set; }
    }
}
