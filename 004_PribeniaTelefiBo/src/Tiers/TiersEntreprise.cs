/*
 * Specializes a tiers for companies. The constructor presets CodeTypeTiers "ENT" and CodeAPE
 * "999Z". Contact, RaisonSociale and FormeJuridique go through BoHelper.Sanitize in their setters.
 * It holds a beneficial-owner object and a Dirigeant, and keeps each linked back to this company:
 * the owner's TiersEntreprise is set to this instance, and the Dirigeant's CodeSousTypeTiers is
 * set to "PART". Beneficial-owner eligibility depends on CodeSousTypeTiers being "EPRI", and it is
 * checked through the base helper before the owner is stored.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    [DataContractAttribute(Namespace = "")]
    public class TiersEntreprise : TiersBase
    {
        private string _contact;
        private string _raisonSociale;
        private string _formeJuridique;
        private BeneficiaireEffectif.BeneficiaireEffectif _beneficiaireEffectif;
        private TiersParticulier _dirigeant;

        #region Constructeurs
        [DataMember]
        public virtual string ComplementSIREN { get; set; }
        /// <summary>
        /// The base constructor runs first, so CodeLangue is already set when these defaults apply.
        /// </summary>
        public TiersEntreprise()
        {
            this.CodeTypeTiers = "ENT";
            this.CodeAPE = "999Z";
        }
        #endregion

        #region Proprietes
        /// <summary>
        /// The value is passed through BoHelper.Sanitize before it is stored, so a read may differ
        /// from what was assigned.
        /// </summary>
        [DataMember]
        public virtual string Contact
        {
            get { return _contact; }
            set { _contact = BoHelper.Sanitize(value); }
        }

        [DataMember]
        public virtual string RaisonSociale
        {
            get { return _raisonSociale; }
            set { _raisonSociale = BoHelper.Sanitize(value); }
        }

        [DataMember]
        public virtual string FormeJuridique
        {
            get { return _formeJuridique; }
            set { _formeJuridique = BoHelper.Sanitize(value); }
        }

        [DataMember]
        public virtual Boolean? ProprietaireDesMurs { get; set; }

        [DataMember]
        public virtual Boolean? ProprietaireFond { get; set; }

        [DataMember]
        public virtual Boolean? TaxePro { get; set; }

        [DataMember]
        public virtual Boolean? AssujetiTva { get; set; }

        [DataMember]
        public virtual string VilleRCS { get; set; }

        [DataMember]
        public virtual int? NbEmploye { get; set; }

        [DataMember]
        public virtual DateTime? DateCreationEntreprise { get; set; }

        [DataMember]
        public virtual Double? MontantCapital { get; set; }

        [DataMember]
        public virtual string CodeAPE { get; set; }

        [DataMember]
        public virtual string CodeSIREN { get; set; }

        [DataMember]
        public virtual string CodePaysImmatriculation { get; set; }

        /// <summary>
        /// The setter links the owner back to this company; assigning null detaches it without
        /// changing the old owner object.
        /// </summary>
        [DataMember]
        public virtual BeneficiaireEffectif.BeneficiaireEffectif BeneficiaireEffectif
        {
            get 
            {
                return _beneficiaireEffectif;
            }
            set 
            {
                _beneficiaireEffectif = value;
                if (value != null)
                {
                    value.TiersEntreprise = this;
                }
            }
        }
        /// <summary>
        /// Assigning a Dirigeant overwrites that person's CodeSousTypeTiers with "PART" before
        /// storing them.
        /// </summary>
        [DataMember]

        public virtual TiersParticulier Dirigeant
        {
            get { return _dirigeant; }
            set 
            {
                if (value != null)
                {
                    value.CodeSousTypeTiers = "PART";
                }
                _dirigeant = value;
            }
        }

        #endregion

        public bool EstEnterprisePrivee()
        {
            return this.CodeSousTypeTiers == "EPRI";
        }

        /// <summary>
        /// Stores the owner, including null, only when EstEligibleBeneficiaireEffectif accepts this
        /// company; otherwise it leaves the current owner in place and returns false.
        /// </summary>
        public override bool TrySetBeneficiaireEffectif(BeneficiaireEffectif.BeneficiaireEffectif be)
        {
            if (EstEligibleBeneficiaireEffectif(out _))
            {
                BeneficiaireEffectif = be;
                return true;
            }
            return false;
        }
    }
}
