/*
 * Serializable phone number with order, usage, localisation and type codes and a link to its
 * TiersBase; IsReference makes the serializer write a repeated instance as a reference instead of
 * copying it.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    [DataContract(IsReference = true, Namespace = "")]
    public class NumeroTelephone
    {
        [DataMember]
        public virtual int Id { get; set; }

        [DataMember]
        public virtual int NumeroOrdre { get; set; }

        [DataMember]
        public virtual string Numero { get; set; }

        [DataMember]
        public virtual string CodeUsage { get; set; }

        [DataMember]
        public virtual string CodeLocalisation { get; set; }

        [DataMember]
        public virtual string TypeTel { get; set; }

        [DataMember]
        public virtual TiersBase Tiers { get; set; }

    }
}
