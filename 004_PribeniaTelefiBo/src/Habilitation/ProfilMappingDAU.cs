/*
 * Serializable pair of profile code strings, ProfilT3 and ProfilT4, identified by a Guid, with
 * object identity kept by IsReference.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation
{
    [DataContract(Namespace = "", IsReference = true)]
    public class ProfilMappingDau
    {
        [DataMember]
        public String ProfilT3 { get; set; }

        [DataMember]
        public String ProfilT4 { get; set; }

        [DataMember]
        public Guid Id { get; set; }
    }
}
