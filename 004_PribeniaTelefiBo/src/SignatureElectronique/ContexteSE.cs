/*
 * Carries the signature context exchanged by data contract, with no XML namespace: two mode flags
 * and a list of network codes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    [DataContract(Namespace = "")]
    public class ContexteSE
    {
        [DataMember]
        public bool EstModeAsynchroneActive { get; set; }
        [DataMember]
        public bool EstModePoolingActive { get; set; }
        [DataMember]
        public List<string> ListeCodesReseauNouvelsOptIns { get; set; }
    }
}
