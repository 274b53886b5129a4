using Pribenia.Telefi.Bo.Biens;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    /// <summary>
    /// Décrit le détail d'une demande de signature électronique
    /// </summary>
    [DataContract]
    public class SignatureTarifDetail
    {
        /// <summary>
        /// Both parties start non-null, so the Has* properties depend on the mail and not on
        /// presence; an absent co-contractant therefore shows as a SignatureTiers with no mail.
        /// </summary>
        public SignatureTarifDetail()
        {
            Contractant = new SignatureTiers();
            CoContractant = new SignatureTiers();
        }

        [DataMember]
        public virtual long IdTarification { get; set; }

        [DataMember]
        public virtual string CodeMarqueCommerciale { get; set; }

        [DataMember]
        public virtual string CodeSocieteGestion { get; set; }

        [DataMember]
        public virtual string CodeReseau { get; set; }

        [DataMember]
        public virtual bool EstOrigineVivacar { get; set; }

        [DataMember]
        public virtual Marque Marque { get; set; }

        [DataMember]
        public virtual string ConcessionRaisonSociale { get; set; }

        /// <summary>
        /// Contractant
        /// </summary>
        [DataMember]
        public virtual SignatureTiers Contractant { get; set; }

        /// <summary>
        /// Co-contractant
        /// </summary>
        [DataMember]
        public virtual SignatureTiers CoContractant { get; set; }

        /// <summary>
        /// Indique si un email existe pour le contractant
        /// </summary>
        public virtual bool HasContractant
        {
            get
            {
                // Only the mail is checked; a party with a mail but no phone still counts.
                return Contractant != null && !string.IsNullOrEmpty(Contractant.AdresseEmail);
            }
        }

        /// <summary>
        /// Indique si un email existe pour le cocontractant
        /// </summary>
        public virtual bool HasCoContractant
        {
            get
            {
                // This stays false when the default empty co-contractant is kept.
                return CoContractant != null && !string.IsNullOrEmpty(CoContractant.AdresseEmail);
            }
        }
    }
}
