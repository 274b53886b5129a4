/*
 * A serializable pricing-scale record that links its integer id to a financing-type id and a
 * price-policy-type id, together with its scale code and price-level code.
 */
namespace Pribenia.Telefi.Bo.Tarification
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class Bareme
    {
        /// <summary>
        /// Integer ids default to 0 when unset, so 0 cannot be told apart from a missing value.
        /// </summary>
        [DataMember]
        public virtual int Id { get; set; }

        [DataMember]
        public virtual int IdTypeFinancement { get; set; }

        [DataMember]
        public virtual int IdTypePolitiquePrix { get; set; }

        [DataMember]
        public virtual string CodeBareme { get; set; }

        [DataMember]
        public virtual string CodeNiveauPrix { get; set; }
    }
}
