/*
 * Five independent flags on how a tiers was resolved; no combination is excluded, and each
 * defaults to false.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public class QualificationTiers
    {
        [DataMember]
        public bool Cree { get; set; }

        [DataMember]
        public bool IdentiteSurchargee { get; set; }

        [DataMember]
        public bool Trouve { get; set; }

        [DataMember]
        public bool Bloque { get; set; }

        [DataMember]
        public bool Modifie { get; set; }
  }
}
