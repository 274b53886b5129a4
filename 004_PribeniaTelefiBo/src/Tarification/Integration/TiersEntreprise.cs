/*
 * Data contracts describing a company party for tarification integration. They cover the company
 * itself with its head-office address and bank details, its manager, and its natural-person and
 * legal-person beneficial owners. TiersEntreprise references one TiersDirigeant, a list of
 * BeneficiaireEffectifPhysique and one BeneficiaireEffectifMoral. None of these contracts sets a
 * Namespace, so the serializer uses its default namespace derived from the CLR namespace, unlike
 * the SignatureElectronique contracts.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification.Integration
{
    [DataContract]
    public class TiersEntreprise
    {
        [DataMember]
        public string RaisonSociale { get; set; }
        [DataMember]
        public string FormeJuridique { get; set; }
        [DataMember]
        public string PaysImmatriculation { get; set; }
        [DataMember]
        public string CodeApe { get; set; }
        [DataMember]
        public string VilleRcs { get; set; }
        [DataMember]
        public string Siren { get; set; }
        [DataMember]
        public int NombreEmployes { get; set; }
        /// <summary>
        /// Not nullable, so an absent value stays DateTime.MinValue, unlike DateEntreeBanque, which
        /// can be null.
        /// </summary>
        [DataMember]
        public DateTime DateCreation { get; set; }
        [DataMember]
        public double MontantCapital { get; set; }
        [DataMember]
        public TiersDirigeant TiersDirigeant { get; set; }
        /// <summary>
        /// A list of owner records that may be null or empty when none are supplied.
        /// </summary>
        [DataMember]
        public List<BeneficiaireEffectifPhysique> BeneficiaireEffectifPhysique { get; set; }
        /// <summary>
        /// Stored separately from the list above; nothing in this class ties the flag to the listed
        /// percentages.
        /// </summary>
        [DataMember]
        public bool AucunBeneficiaireSuperieur25Pourcent { get; set; }
        [DataMember]
        public bool SocieteCotee { get; set; }
        [DataMember]
        public BeneficiaireEffectifMoral BeneficiaireEffectifMoral { get; set; }

        #region AdresseSiegeSocial

        /// <summary>
        /// Head-office address and contact fields, all free strings with no format checks here.
        /// </summary>
        [DataMember]
        public string NumeroVoie { get; set; }
        [DataMember]
        public string Adresse { get; set; }
        [DataMember]
        public string ComplementAdresse { get; set; }
        [DataMember]
        public string CodePays { get; set; }
        [DataMember]
        public string CodePostal { get; set; }
        [DataMember]
        public string CodeInsee { get; set; }
        [DataMember]
        public string Ville { get; set; }
        [DataMember]
        public string Telephone { get; set; }
        [DataMember]
        public string Mobile { get; set; }
        [DataMember]
        public string Email { get; set; }

        #endregion

        #region InformationsBancaires

        /// <summary>
        /// Bank details; only the entry date is nullable, so an unknown date can be told apart from
        /// a real one.
        /// </summary>
        [DataMember]
        public DateTime? DateEntreeBanque { get; set; }
        [DataMember]
        public string CodeBICBanque { get; set; }
        [DataMember]
        public string TitulaireCompte { get; set; }
        [DataMember]
        public string Iban { get; set; }

        #endregion
    }

    [DataContract]
    public class BeneficiaireEffectifPhysique
    {
        [DataMember]
        public string CodeCivilite { get; set; }
        [DataMember]
        public string Nom { get; set; }
        [DataMember]
        public string Prenom { get; set; }
        [DataMember]
        public string NomJeuneFille { get; set; }
        [DataMember]
        public bool EstDirigeant { get; set; }
        [DataMember]
        public DateTime? DateNaissance { get; set; }
        [DataMember]
        public string VilleNaissance { get; set; }
        [DataMember]
        public string CodeInseeNaissance { get; set; }
        [DataMember]
        public string CodePostalNaissance { get; set; }
        [DataMember]
        public virtual string CodePaysNaissance { get; set; }
        [DataMember]
        public string LibellePaysNaissance { get; set; }
        /// <summary>
        /// Decimal percentage; no range is enforced in this class.
        /// </summary>
        [DataMember]
        public decimal PourcentageDetention { get; set; }
    }

    [DataContract]
    public class BeneficiaireEffectifMoral
    {
        [DataMember]
        public string RaisonSociale { get; set; }
        [DataMember]
        public virtual string Siren { get; set; }
        [DataMember]
        public virtual string Nic { get; set; }
    }

    [DataContract]
    public class TiersDirigeant
    {
        [DataMember]
        public string CodeCivilite { get; set; }
        [DataMember]
        public string Nom { get; set; }
        [DataMember]
        public string NomJeuneFille { get; set; }
        [DataMember]
        public string Prenom { get; set; }
        /// <summary>
        /// Unlike the nullable birth date of BeneficiaireEffectifPhysique, this one always has a
        /// value, DateTime.MinValue when unset.
        /// </summary>
        [DataMember]
        public DateTime DateNaissance { get; set; }
        [DataMember]
        public string CodePaysNaissance { get; set; }
        [DataMember]
        public string CodePostalNaissance { get; set; }
        [DataMember]
        public string LibelleCommuneNaissance { get; set; }
        [DataMember]
        public string CodeNationalite { get; set; }
    }

}
