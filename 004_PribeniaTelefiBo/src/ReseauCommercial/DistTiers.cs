/*
 * Contact data of a tiers: code, telephone, fax and email. Agence reads this object to fill its
 * derived CodeTiers, NumeroTelephone and NumeroFax.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class DistTiers
    {
        [DataMember]
        public string CodeTiers { get; set; }

        [DataMember]
        public virtual string NumeroTelephone { get; set; }

        [DataMember]
        public virtual string NumeroFax { get; set; }

        [DataMember]
        public virtual string Email { get; set; }
    }
}
