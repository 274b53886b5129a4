/*
 * Options for the electronic offer edition, as a data contract with no XML namespace. Most flags
 * are nullable booleans with three states, unset, true or false, so a null must be handled
 * separately from false.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    [DataContract(Namespace = "")]
    public class EditionOffreElectroniqueOptions
    {
        [DataMember]
        public virtual bool? LoueurPro { get; set; }
        [DataMember]
        public virtual bool? OptinInfoNominative { get; set; }
        [DataMember]
        public virtual bool? OptinInfoProtege { get; set; }
        [DataMember]
        public virtual bool? DeclAssValideeClient { get; set; }
        [DataMember]
        public virtual bool? DeclAssValideeCoContractant { get; set; }
        [DataMember]
        public virtual string CodeQuantieme { get; set; }
        /// <summary>
        /// These two members carry nested support-durable objects and, unlike the other members,
        /// are not virtual.
        /// </summary>
        [DataMember]
        public SupportDurableClient SupportDurableClient { get; set; }
        [DataMember]
        public ReponsesSupportDurable ReponsesSupportDurableApporteur { get; set; }
        [DataMember]
        public virtual bool? OptinCommencementExecution { get; set; }
        [DataMember]
        public virtual bool? EstConsentementCertifieEmprunteur { get; set; }
        [DataMember]
        public virtual bool? EstConsentementCertifieCoEmprunteur { get; set; }

    }
}
