using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Objet métier des options de modèles
    /// </summary>
    [DataContract(Namespace = "")]
    public class Option
    {
        /// <summary>
        /// Composite identifier, kept separate from the nullable code fields below.
        /// </summary>
        [DataMember]
        public virtual PairIdComponent Id { get; set; }

        /// <summary>
        /// Code modèle
        /// </summary>
        [DataMember]
        public virtual int? Code { get; set; }

        /// <summary>
        /// Code argus
        /// </summary>
        [DataMember]
        public virtual long? CodeArgus { get; set; }

        /// <summary>
        /// Libelle
        /// </summary>
        [DataMember]
        public virtual string Libelle { get; set; }

        /// <summary>
        /// Prix HT
        /// </summary>
        [DataMember]
        public virtual double PrixHT { get; set; }

        /// <summary>
        /// Code du modèle
        /// </summary>
        [DataMember]
        public virtual int? CodeModele { get; set; }

        /// <summary>
        /// Code modèle Argus
        /// </summary>
        [DataMember]
        public virtual string CodeModeleArgus { get; set; }
    }
}
