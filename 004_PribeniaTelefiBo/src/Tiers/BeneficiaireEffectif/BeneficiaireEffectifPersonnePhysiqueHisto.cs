using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif
{
    /// <summary>
    /// Bénéficiaire Effectif personne physique persistance historique
    /// </summary>
    [DataContract]
    public class BeneficiaireEffectifPersonnePhysiqueHisto
    {
        /// <summary>
        /// Identifiant.
        /// </summary>
        public virtual int Id { get; set; }

        /// <summary>
        /// Personne Physique que appartient au BE.
        /// </summary>
        public virtual BeneficiaireEffectifHisto BeneficiaireEffectifHisto { get; set; }

        /// <summary>
        /// Informations personnelles.
        /// </summary>
        public virtual IdentificationBeneficiaireEffectifPersonnePhysique Identification { get; set; }


        /// <summary>
        /// Pourcentage de détention.
        /// </summary>
        public virtual decimal PourcentageDetention { get; set; }

        /// <summary>
        /// Source.
        /// </summary>
        public virtual BeneficiaireEffectifSourceEnum? Source { get; set; }

        /// <summary>
        /// Statut.
        /// </summary>
        public virtual BeneficiaireEffectifStatutEnum? Statut { get; set; }
    }
}
