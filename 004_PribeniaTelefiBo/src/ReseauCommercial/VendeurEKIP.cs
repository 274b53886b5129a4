using Pribenia.Telefi.Bo.Tiers;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    /// <summary>
    /// Vendeur de l'apporteur dans le cadre d'une création à l'aveugle.
    /// </summary>
    [DataContract(Namespace = "")]
    public class VendeurEKIP : TiersIntervenant
    {
        /// <summary>
        /// Code vendeur.
        /// </summary>
        [DataMember]
        public virtual string CodeVendeur { get; set; }

        /// <summary>
        /// Prénom du vendeur.
        /// </summary>
        [DataMember]
        public virtual string Prenom { get; set; }

        /// <summary>
        /// Nom du vendeur.
        /// </summary>
        [DataMember]
        public virtual string Nom { get; set; }

        /// <summary>
        /// Nom de jeune fille du vendeur.
        /// </summary>
        [DataMember]
        public virtual string NomJeuneFille { get; set; }

        /// <summary>
        /// Email du vendeur.
        /// </summary>
        [DataMember]
        public virtual string Email { get; set; }

        /// <summary>
        /// Téléphone mobile du vendeur.
        /// </summary>
        [DataMember]
        public virtual string TelPortable { get; set; }
    }
}
