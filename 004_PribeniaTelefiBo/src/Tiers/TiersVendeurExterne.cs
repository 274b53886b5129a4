using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    /// <summary>
    /// Vendeur Externe
    /// </summary>
    [DataContract(Namespace = "")]
    public class TiersVendeurExterne : TiersIntervenant
    {
        /// <summary>
        /// Role code for an external seller; differs from AUTREFM used by TiersVendeurEKIPFM.
        /// </summary>
        public const string CODE_ROLE = "AUTRE";

        /// <summary>
        /// Constructeur.
        /// </summary>
        public TiersVendeurExterne()
        {
            CodeRole = CODE_ROLE;
        }

        /// <summary>
        /// Adresse mail du vendeur externe
        /// </summary>
        [DataMember]
        public virtual string AdresseMail { get; set; }
    }
}
