/*
 * Serializable accessory attached to a Bien, with a code, a label and optional prices.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// IsReference lets the serializer write a shared instance once and then refer back to it.
    /// </summary>
    [DataContract(Namespace = "", IsReference = true)]
    public class Accessoire
    {
        #region Accessors

        [DataMember]
        public virtual int Code { get; set; }

        [DataMember]
        public virtual string Libelle { get; set; }

        [DataMember]
        public virtual Bien Bien { get; set; }

        [DataMember]
        public virtual double? PrixHT { get; set; }

        [DataMember]
        public virtual double? PrixTTC { get; set; }

        #endregion
    }
}
