using System;
using System.Collections.Generic;

namespace Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif
{
    /// <summary>
    /// Métier Bénéficiaire Effectif persistance historique.
    /// </summary>
    public class BeneficiaireEffectifHisto
    {
        /// <summary>
        /// Identifiant.
        /// </summary>
        public virtual int Id { get; set; }

        /// <summary>
        /// Code du tiers.
        /// </summary>
        public virtual int CodeTiers { get; set; }

        /// <summary>
        /// (SL, SU, CD_SD, Org OPCVM) de la PM.
        /// </summary>
        public virtual BeneficiaireEffectifTypeEnum? Type { get; set; }
        
        /// <summary>
        /// Personne Morale de l'activitée (SL, SU, CD_SD, Org OPCVM).
        /// </summary>
        public virtual BeneficiaireEffectifPersonneMorale BeneficiaireEffectifPersonneMorale { get; set; }

        /// <summary>
        /// Personnes Physiques liées à l'activité.
        /// </summary>
        public virtual IList<BeneficiaireEffectifPersonnePhysiqueHisto> BeneficiaireEffectifPersonnePhysiques { get; set; }

        /// <summary>
        /// Certification par le client.
        /// </summary>
        public virtual bool EstValide { get; set; }

        /// <summary>
        /// Date de derniere modication de la FH.
        /// </summary>
        public virtual DateTime DateSaisie { get; set; }

        /// <summary>
        /// Login de derniere modication de la FH.
        /// </summary>
        public virtual string LoginSaisie { get; set; }

        /// <summary>
        /// Date de certication.
        /// </summary>
        public virtual DateTime? DateValidation { get; set; }

        /// <summary>
        /// Login CBD ou WS.
        /// </summary>
        public virtual string LoginValidation { get; set; }
    }
}
