using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Localisation
{
    /// <summary>
    /// Classe représentant une donnée de référence : ville.
    /// </summary>
    [DataContract(Namespace = "")]
    public class Ville
    {

        /// <summary>
        /// Obtient ou défini la clé primaire de la ville.
        /// </summary>
        public virtual TripleIdComponent Id { get; set; }
        /// <summary>
        /// Obtient ou défini le nom du bureau du centre de distribution.
        /// </summary>
        [DataMember]
        public virtual string LibelleBureauDistributeur { get; set; }

        /// <summary>
        /// Obtient ou défini le nom de la commune dans laquelle se situe le centre de distribution
        /// </summary>
        [DataMember]
        public virtual string LibelleCommune { get; set; }

        /// <summary>
        /// Obtient ou défini le code postal de la ville.
        /// </summary>
        [DataMember]
        public virtual string CodePostal { get; set; }

        /// <summary>
        /// Obtient ou défini le code insee de la ville.
        /// </summary>
        [DataMember]
        public virtual string CodeInsee { get; set; }

        /// <summary>
        /// Obtient ou défini le code du pays.
        /// </summary>
        [DataMember]
        public virtual string CodePays { get; set; }

        /// <summary>
        /// Obtient ou défini la particularité
        /// </summary>
        public virtual string Particularite { get; set; }
    }
}
