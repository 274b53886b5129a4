using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif
{
    /// <summary>
    /// IsReference keeps object identity, so each physical person pointing back to this parent is
    /// written once, not nested.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public class BeneficiaireEffectif : IEquatable<BeneficiaireEffectif>
    {
        /// <summary>
        /// Code de l'entité tiers à laquelle les bénéficiaire effectif sont liés
        /// </summary>
        [DataMember]
        virtual public int CodeTiers { get; set; }
        /// <summary>
        /// Type de la personne : personne physique ou morale
        /// </summary>
        [DataMember]
        virtual public BeneficiaireEffectifTypeEnum? Type { get; set; }
        /// <summary>
        /// Beneficiaire effectif de type personne moral si not null
        /// </summary>
        [DataMember]
        virtual public BeneficiaireEffectifPersonneMorale BeneficiaireEffectifPersonneMorale { get; set; }

        private IList<BeneficiaireEffectifPersonnePhysique> _beneficiaireEffectifPersonnePhysiques;
        /// <summary>
        /// Liste des BeneficiaireEffectifPersonnePhysique
        /// </summary>
        virtual public IList<BeneficiaireEffectifPersonnePhysique> BeneficiaireEffectifPersonnePhysiques
        {
            get => _beneficiaireEffectifPersonnePhysiques;
            set
            {
                // Assigning through this setter also points each person in the list back to this
                // owner, so every list must be set here, not by field.
                _beneficiaireEffectifPersonnePhysiques = value;

                // Association indispensable pour que Nhibernate fasse un update
                if (value != null)
                {
                    foreach (BeneficiaireEffectifPersonnePhysique b in _beneficiaireEffectifPersonnePhysiques)
                    {
                        b.BeneficiaireEffectif = this;
                    }
                }
            }
        }

        /// <summary>
        /// Serialised under the public list's name; its setter goes through the property, so
        /// deserialised people get their back-reference too.
        /// </summary>
        [DataMember(Name = "BeneficiaireEffectifPersonnePhysiques")]
        virtual public List<BeneficiaireEffectifPersonnePhysique> _NotUse_BeneficiaireEffectifPersonnePhysiques
        {
            get => BeneficiaireEffectifPersonnePhysiques.ConvertToList();
            set => BeneficiaireEffectifPersonnePhysiques = value;
        }
        /// <summary>
        /// Est sauvegardé
        /// </summary>
        [DataMember]
        virtual public bool EstValide { get; set; }
        /// <summary>
        /// Date de saisie
        /// </summary>
        [DataMember]
        virtual public DateTime DateSaisie { get; set; }
        /// <summary>
        /// Login du créateur
        /// </summary>
        [DataMember]
        virtual public string LoginSaisie { get; set; }
        /// <summary>
        /// DAte de validation
        /// </summary>
        [DataMember]
        virtual public DateTime? DateValidation { get; set; }
        /// <summary>
        /// Login de l'utilisateur qui a validé
        /// </summary>
        [DataMember]
        virtual public string LoginValidation { get; set; }
        /// <summary>
        /// Le TiersEntreprise lié aux bénéficiaires effectifs
        /// </summary>
        [DataMember]
        virtual public TiersEntreprise TiersEntreprise { get; set; }

        /// <summary>
        /// Test égalité approchée mais simple
        /// </summary>
        /// <param name="other">à comparer</param>
        /// <returns>true si équivalent</returns>
        public virtual bool Equals(BeneficiaireEffectif other)
        {
            if (other is null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Loose match: dates and logins are ignored, and CodeTiers counts only when the other
            // side is non-zero. With other.CodeTiers 0 and this 42, codes pass.
            return
                ListEquals(_beneficiaireEffectifPersonnePhysiques, other._beneficiaireEffectifPersonnePhysiques)
                && (other.CodeTiers == 0 || CodeTiers == other.CodeTiers) // 0 == Beneficiaire effectif pas encore créé
                && Type == other.Type
                && BeneficiaireEffectifPersonneMorale == other.BeneficiaireEffectifPersonneMorale
                // dates pas à tester
                // login pas à tester
                && EstValide == other.EstValide;
        }

        /// <summary>
        /// Map to by représentation fonctionnelle orientée DTO
        /// </summary>
        /// <param name="be">BeneficiaireEffectif a dupliquer</param>
        /// <returns>BeneficiaireEffectif dupliqué</returns>
        public static BeneficiaireEffectif ToNewBeneficiaireEffectif(BeneficiaireEffectif be)
        {
            if (be == null)
            {
                return null;
            }

            // Each person's BeneficiaireEffectif is rebound to the new object by the list setter.
            // A null legal person comes back as an empty instance, so the copy's legal person is
            // never null.
            return new BeneficiaireEffectif()
            {
                CodeTiers = be.CodeTiers,
                DateSaisie = be.DateSaisie,
                DateValidation = be.DateValidation,
                EstValide = be.EstValide,
                LoginSaisie = be.LoginSaisie,
                LoginValidation = be.LoginValidation,
                TiersEntreprise = be.TiersEntreprise,
                Type = be.Type,
                BeneficiaireEffectifPersonneMorale = BeneficiaireEffectifPersonneMorale.ToNewBeMorale(be.BeneficiaireEffectifPersonneMorale),
                BeneficiaireEffectifPersonnePhysiques = BeneficiaireEffectifPersonnePhysique.ToNewBeneficiaireEffectifPersonnePhysiques(be.BeneficiaireEffectifPersonnePhysiques).ToList()
            };
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Exact type match, so an instance of a derived type never equals a base instance
            // here.
            return obj.GetType() == GetType() && Equals(obj as BeneficiaireEffectif);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // 397 spreads the fields. The list feeds in only its size, since Equals compares
                // its items by content; CodeTiers is left out, since Equals lets 0 match any code.
                var hashCode = (_beneficiaireEffectifPersonnePhysiques != null ? _beneficiaireEffectifPersonnePhysiques.Count : 0);
                hashCode = (hashCode * 397) ^ Type.GetHashCode();
                hashCode = (hashCode * 397) ^ (BeneficiaireEffectifPersonneMorale != null ? BeneficiaireEffectifPersonneMorale.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ EstValide.GetHashCode();
                return hashCode;
            }
        }

        public static bool operator ==(BeneficiaireEffectif x, BeneficiaireEffectif y)
        {
            // Also covers both null.
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (x is null)
            {
                return false;
            }

            // y may be null here; Equals then returns false.
            return x.Equals(y);
        }

        public static bool operator !=(BeneficiaireEffectif x, BeneficiaireEffectif y)
        {
            return !(x == y);
        }

        private static bool ListEquals(IEnumerable<BeneficiaireEffectifPersonnePhysique> left,
            IEnumerable<BeneficiaireEffectifPersonnePhysique> right)
        {
            // A null left list matches only a null right list, yet an empty left list also matches
            // a null right list.
            if (left == null && right == null)
            {
                return true;
            }

            if (left == null)
            {
                return false;
            }

            var lList = left.ToList();
            if (!lList.Any() && right == null)
            {
                return true;
            }

            try
            {
                // SequenceEqual throws ArgumentNullException when right is null and left has
                // items; that case counts as unequal.
                return lList.SequenceEqual(right, new BeneficiaireEffectifPersonnePhysiquesComparer());
            }
            catch (ArgumentNullException)
            {
                return false;
            }
        }
    }
}
