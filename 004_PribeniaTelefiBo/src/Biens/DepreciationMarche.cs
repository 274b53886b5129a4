using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Objet représentant la dépréciation d'un marché
    /// </summary>
    [DataContract(Namespace = "")]
    public class DepreciationMarche
    {
        /// <summary>
        /// Retourne ou stock l'id de dépréciation du marché
        /// </summary>
        [DataMember]
        public virtual int IdDepreciation { get; set; }

        /// <summary>
        /// Retourne ou stock le code du marché
        /// </summary>
        [DataMember]
        public virtual string CodeMarche { get; set; }

        /// <summary>
        /// Retourne ou stock la durée de validité d'un coefficient
        /// </summary>
        [DataMember]
        public virtual int? Duree { get; set; }

        /// <summary>
        /// Retourne ou stock le taux du coefficient
        /// </summary>
        [DataMember]
        public virtual double? Taux { get; set; }
    }
}
