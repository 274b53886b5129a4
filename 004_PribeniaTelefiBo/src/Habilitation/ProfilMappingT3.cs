/*
 * Same three members as ProfilMappingDau, a ProfilT3 and ProfilT4 string pair under a Guid,
 * declared as its own contract type.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation
{
    [DataContract(Namespace = "", IsReference = true)]
    public class ProfilMappingT3
    {
        [DataMember]
        public String ProfilT3 { get; set; }

        [DataMember]
        public String ProfilT4 { get; set; }

        [DataMember]
        public Guid Id { get; set; }
    }
}
