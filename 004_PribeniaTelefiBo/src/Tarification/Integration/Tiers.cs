/*
 * Describes a contracting person as a data contract: civil status and birth details, nationality
 * and family situation, number of children, lists of charges and revenues, address and contacts,
 * employment, bank, company identifiers, attached prestations, the insurance flag, and account
 * holder with IBAN. AffaireExterne uses this one type for both its Contractant and its
 * CoContractant.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification.Integration
{
    [DataContract]
    public class Tiers
    {
        [DataMember]
        public string CodeCivilite
        {
            get;
            set;
        }

        [DataMember]
        public string Nom
        {
            get;
            set;
        }

        [DataMember]
        public string NomJeuneFille
        {
            get;
            set;
        }

        [DataMember]
        public string Prenom
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? DateNaissance
        {
            get;
            set;
        }

        [DataMember]
        public string CodePaysNaissance
        {
            get;
            set;
        }

        [DataMember]
        public string CodePostalNaissance
        {
            get;
            set;
        }

        /// <summary>
        /// Separate from Coordonnees.CodePaysResidenceFiscale; this class does not keep the two
        /// copies in step.
        /// </summary>
        [DataMember]
        public string CodePaysResidenceFiscale
        {
            get;
            set;
        }

        [DataMember]
        public string VilleNaissance
        {
            get;
            set;
        }

        [DataMember]
        public string CodeInseeNaissance
        {
            get;
            set;
        }

        [DataMember]
        public string CodeNationalite
        {
            get;
            set;
        }

        [DataMember]
        public string CodeSituationFamiliale
        {
            get;
            set;
        }

        [DataMember]
        public int? NombreEnfantACharge
        {
            get;
            set;
        }

        /// <summary>
        /// Charges, Revenus and Coordonnees are virtual, so subclasses can override them; none is
        /// initialized, so a Tiers built in code or deserialized without them holds null, not empty
        /// lists.
        /// </summary>
        [DataMember]
        public virtual List<Charge> Charges
        {
            get;
            set;
        }

        [DataMember]
        public virtual List<Revenu> Revenus 
        {
            get; 
            set; 
        }

        [DataMember]
        public virtual Coordonnees Coordonnees
        {
            get;
            set;
        }

        [DataMember]
        public string CodeContratTravail
        {
            get;
            set;
        }

        [DataMember]
        public string CodeQualification
        {
            get;
            set;
        }

        [DataMember]
        public string Secteur
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? DateDebutEmploi
        {
            get;
            set;
        }

        [DataMember]
        public string Employeur
        {
            get;
            set;
        }

        [DataMember]
        public string CodePaysEmployeur
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? DateEntreeBanque
        {
            get;
            set;
        }

        [DataMember]
        public string CodeBICBanque
        {
            get;
            set;
        }

        /// <summary>
        /// NoSiren and CodeApe are plain strings with no format check, and nothing here requires
        /// them to be filled.
        /// </summary>
        [DataMember]
        public string NoSiren
        {
            get;
            set;
        }

        [DataMember]
        public string CodeApe
        {
            get;
            set;
        }

        /// <summary>
        /// Same PrestationExt type as Bien.Prestations, so service lines can hang off both the
        /// person and the item.
        /// </summary>
        [DataMember]
        public List<PrestationExt> Prestations
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to false when omitted, so a missing flag reads the same as an explicit false.
        /// </summary>
        [DataMember]
        public bool DoitEtreAssure { get; set; }

        [DataMember]
        public string TitulaireCompte { get; set; }

        [DataMember]
        public string Iban { get; set; }
    }
}
