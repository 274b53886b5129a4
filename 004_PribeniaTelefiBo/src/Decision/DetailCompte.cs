/*
 * Bank account details in two forms: IBAN with BIC, and the domestic bank, branch, account and key
 * codes.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    /// <summary>
    /// Représente la structure information du compte
    /// </summary>
    [DataContract]
    public class DetailCompte
    {
        /// <summary>
        /// All fields are free strings with no format check, and the IBAN and the domestic codes
        /// are set independently of each other.
        /// </summary>
        [DataMember]
        public string BIC { get; set; }

        [DataMember]
        public string CleRib { get; set; }

        [DataMember]
        public string CodeBanque { get; set; }

        [DataMember]
        public string CodeGuichet { get; set; }

        [DataMember]
        public string IBAN { get; set; }

        [DataMember]
        public string LibelleGuichet { get; set; }

        [DataMember]
        public string NumCompte { get; set; }

        [DataMember]
        public string TitulaireCompte { get; set; }
    }
}
