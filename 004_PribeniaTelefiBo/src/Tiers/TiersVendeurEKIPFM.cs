using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.ReseauCommercial;

namespace Pribenia.Telefi.Bo.Tiers
{
    /// <summary>
    /// Intervenant au contrat de type VendeurEKIPFM
    /// </summary>
    [DataContract(Namespace = "")]
    public class TiersVendeurEKIPFM : TiersIntervenant
    {
        /// <summary>
        /// Role code distinct from TiersVendeurExterne's AUTRE, so the two external-seller kinds
        /// stay distinguishable by role.
        /// </summary>
        public const string CODE_ROLE = "AUTREFM";

        /// <summary>
        /// Constructeur.
        /// </summary>
        public TiersVendeurEKIPFM()
        {
            // Assigned on construction only; a deserialized instance keeps whatever CodeRole was
            // in the payload.
            CodeRole = CODE_ROLE;
        }

        /// <summary>
        /// Tiers VendeurEKIP
        /// </summary>
        [DataMember]
        public virtual VendeurEKIP VendeurEKIP { get; set; }

        /// <summary>
        /// Nom
        /// </summary>
        [DataMember]
        public virtual string Nom { get; set; }

        /// <summary>
        /// Prénom
        /// </summary>
        [DataMember]
        public virtual string Prenom { get; set; }

        /// <summary>
        /// Nom de jeune fille
        /// </summary>
        [DataMember]
        public virtual string NomJeuneFille { get; set; }
    }
}
