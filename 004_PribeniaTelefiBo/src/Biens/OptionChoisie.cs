/*
 * Records an option chosen for a vehicle, with its codes, label, prices before and after tax, and
 * a link back to its Bien.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// BO des OptionChoisie
    /// </summary>
    [DataContract(Namespace = "", IsReference = true)]
    public class OptionChoisie
    {
        [DataMember]
        public virtual int Code { get; set; }

        [DataMember]
        public virtual long? CodeOption { get; set; }

        [DataMember]
        public virtual int? CodeModele { get; set; }

        [DataMember]
        public virtual string Libelle { get; set; }

        [DataMember]
        public virtual double PrixHT { get; set; }

        [DataMember]
        public virtual double PrixTTC { get; set; }

        /// <summary>
        /// With IsReference on this contract, a shared instance is written once per message and
        /// then referenced.
        /// </summary>
        [DataMember]
        public virtual Bien Bien { get; set; }
    }
}
