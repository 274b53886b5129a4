/*
 * Holds a natural person linked to a BeneficiaireEffectif, with their identity details, holding
 * percentage, source and status. A static helper builds new copies of a list of such persons. The
 * data contract uses IsReference, so the serializer keeps shared references intact, such as the
 * link from this person back to the parent BeneficiaireEffectif.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif
{
    /// <summary>
    /// Métier Bénéficiaire Effectif personne physique.
    /// </summary>
    [DataContract(Namespace = "", IsReference = true)]
    public class BeneficiaireEffectifPersonnePhysique
    {

        /// <summary>
        /// Identifiant.
        /// </summary>
        [DataMember]
        public virtual int Id { get; set; }

        /// <summary>
        /// Personne Physique que appartient au BE.
        /// </summary>
        [DataMember]
        public virtual BeneficiaireEffectif BeneficiaireEffectif { get; set; }

        /// <summary>
        /// Informations personnelles.
        /// </summary>
        [DataMember]
        public virtual IdentificationBeneficiaireEffectifPersonnePhysique Identification { get; set; }


        /// <summary>
        /// Pourcentage de détention.
        /// </summary>
        [DataMember]
        public virtual decimal PourcentageDetention { get; set; }

        /// <summary>
        /// Source.
        /// </summary>
        [DataMember]
        public virtual BeneficiaireEffectifSourceEnum? Source { get; set; }

        /// <summary>
        /// Statut.
        /// </summary>
        [DataMember]
        public virtual BeneficiaireEffectifStatutEnum? Statut { get; set; }

        /// <summary>
        /// Builds one new instance for each input, in input order. Each copy shares the parent
        /// BeneficiaireEffectif reference but gets a new Identification with its eleven fields
        /// copied one by one. Id is not copied and stays 0 on the copies. Each element must have a
        /// non-null Identification.
        /// </summary>
        public static IEnumerable<BeneficiaireEffectifPersonnePhysique> ToNewBeneficiaireEffectifPersonnePhysiques(IEnumerable<BeneficiaireEffectifPersonnePhysique> bePhyList)
        {
            // Turns the input into a list once, so the sequence is read only one time for both the
            // emptiness check and the copy.
            var personneListe = bePhyList != null ? bePhyList.ToList() : null;

            // A null or empty input gives a new empty list, never null.
            if (bePhyList == null || !personneListe.Any())
            {
                // Callers can enumerate or add to the result without a null check.
                return new List<BeneficiaireEffectifPersonnePhysique>();
            }
            
            var personnes = new List<BeneficiaireEffectifPersonnePhysique>();

            // ToList builds all the copies before AddRange adds them to the result list.
            personnes.AddRange(personneListe.Select(bePhy => new BeneficiaireEffectifPersonnePhysique()
            {
                BeneficiaireEffectif = bePhy.BeneficiaireEffectif,
                Identification = new IdentificationBeneficiaireEffectifPersonnePhysique()
                {
                    Nom = bePhy.Identification.Nom,
                    EstDirigeant = bePhy.Identification.EstDirigeant,
                    Prenom = bePhy.Identification.Prenom,
                    Civilite = bePhy.Identification.Civilite,
                    CodePaysNaissance = bePhy.Identification.CodePaysNaissance,
                    CodePostalNaissance = bePhy.Identification.CodePostalNaissance,
                    CodeVilleNaissance = bePhy.Identification.CodeVilleNaissance,
                    DateNaissance = bePhy.Identification.DateNaissance,
                    LibellePaysNaissance = bePhy.Identification.LibellePaysNaissance,
                    NomJeuneFille = bePhy.Identification.NomJeuneFille,
                    VilleNaissance = bePhy.Identification.VilleNaissance
                },
                PourcentageDetention = bePhy.PourcentageDetention,
                Source = bePhy.Source,
                Statut = bePhy.Statut
            }).ToList());
            // Returns a List typed as IEnumerable, holding as many items as the input.
            return personnes;
        }
    }
}
