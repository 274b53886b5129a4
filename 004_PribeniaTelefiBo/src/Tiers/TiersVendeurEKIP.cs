using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.ReseauCommercial;

namespace Pribenia.Telefi.Bo.Tiers
{
    /// <summary>
    /// Intervenant au contrat de type VendeurEKIP
    /// </summary>
    [DataContract(Namespace = "")]
    public class TiersVendeurEKIP : TiersIntervenant
    {
        /// <summary>
        /// Same role code as TiersVendeur, so role code alone cannot tell the two seller classes
        /// apart.
        /// </summary>
        public const string CODE_ROLE = "VEND";

        /// <summary>
        /// Constructeur.
        /// </summary>
        public TiersVendeurEKIP()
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
