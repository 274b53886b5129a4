/*
 * Holds a residual-value rate threshold for new-vehicle models, with audit logins, a creation date
 * and an optional closing date.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Seuil Taux de VR sur les modeles VN
    /// </summary>
    [DataContract(Namespace = "")]
    public class SeuilTauxVR
    {
        /// <summary>
        /// This is the only nullable and the only non-virtual member. Null means no closing date
        /// has been set.
        /// </summary>
        [DataMember]
        public System.DateTime? DateCloture { get; set; }

        [DataMember]
        public virtual System.DateTime DateCreation { get; set; }

        [DataMember]
        public virtual int Id { get; set; }

        [DataMember]
        public virtual System.String LoginCreation { get; set; }

        [DataMember]
        public virtual System.String LoginModification { get; set; }

        [DataMember]
        public virtual string LibelleMarque { get; set; }

        /// <summary>
        /// Seuil is an integer, while Tolerance and Valeur are strings that nothing here parses.
        /// </summary>
        [DataMember]
        public virtual int Seuil { get; set; }

        [DataMember]
        public virtual string Tolerance { get; set; }

        [DataMember]
        public virtual string Type { get; set; }

        [DataMember]
        public virtual string Valeur { get; set; }
    }
}
