using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Editique
{
    /// <summary>
    /// BO pour les complements de l'agence Edit
    /// </summary>
    [DataContract(Namespace = "")]
    public class ComplementAgence
    {
        /// <summary>
        /// PK
        /// </summary>
        public virtual PairIdComponent Id { get; set; }

        /// <summary>
        /// Le secteur.
        /// </summary>
        [DataMember]
        public virtual string CODESECTEUR { get; set; }

        /// <summary>
        /// Le libelle.
        /// </summary>
        [DataMember]
        public virtual string LIBELLESECTEUR { get; set; }
    }
}
