using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Entité de mappage Hibernate + Sérialisation POCO POJO.
    /// </summary>
    [DataContract(Namespace = "")]
    public class DepreciationMarcheMarque
    {
        /// <summary>
        /// Attribut CodeMarche.
        /// </summary>
        [DataMember]
        public virtual string CodeMarche { get; set; }

        /// <summary>
        /// Attribut CodeMarque.
        /// </summary>
        [DataMember]
        public virtual string CodeMarque { get; set; }

        /// <summary>
        /// Attribut Duree.
        /// </summary>
        [DataMember]
        public virtual int? Duree { get; set; }

        /// <summary>
        /// Attribut IdDepreciation.
        /// </summary>
        [DataMember]
        public virtual int IdDepreciation { get; set; }

        /// <summary>
        /// Attribut Taux.
        /// </summary>
        [DataMember]
        public virtual double? Taux { get; set; }
    }
}
