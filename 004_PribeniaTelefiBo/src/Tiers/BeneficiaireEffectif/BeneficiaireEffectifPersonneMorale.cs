/*
 * Holds a legal entity's RaisonSociale, Siren and Nic as serialized data members, with value
 * equality over all three strings and a copy helper. Equals(object) requires the exact runtime
 * type and then defers to the typed Equals, and GetHashCode mixes the same three fields, so equal
 * objects hash alike. The == operator settles null cases itself before calling Equals, and !=
 * negates it.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif
{
    [DataContract(Namespace = "")]
    public class BeneficiaireEffectifPersonneMorale : IEquatable<BeneficiaireEffectifPersonneMorale>
    {
        /// <summary>
        /// Raison sociale, obligatoire pour une beMorale
        /// </summary>
        [DataMember]
        virtual public string RaisonSociale { get; set; }
        /// <summary>
        /// Le siren de la personne morale
        /// </summary>
        [DataMember]
        virtual public string Siren { get; set; }
        /// <summary>
        /// Non indentification de l'entreprise de la personne morale
        /// </summary>
        [DataMember]
        virtual public string Nic { get; set; }

        public static BeneficiaireEffectifPersonneMorale ToNewBeMorale(BeneficiaireEffectifPersonneMorale beMoraleToMap)
        {
            // A null source still yields an object, so a copied BeneficiaireEffectif never ends up
            // with a null morale part.
            if (beMoraleToMap != null)
            {
                return new BeneficiaireEffectifPersonneMorale
                {
                    Siren = beMoraleToMap.Siren,
                    Nic = beMoraleToMap.Nic,
                    RaisonSociale = beMoraleToMap.RaisonSociale,
                };
            }

            // Empty instance with all three strings null.
            return new BeneficiaireEffectifPersonneMorale();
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
            // A derived-type instance never equals a base instance here, even with the same
            // strings.
            return obj.GetType() == GetType() && Equals(obj as BeneficiaireEffectifPersonneMorale);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null field contributes 0; multiplying by 397 before each XOR makes the field
                // order count.
                var hashCode = (RaisonSociale != null ? RaisonSociale.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Siren != null ? Siren.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Nic != null ? Nic.GetHashCode() : 0);
                return hashCode;
            }
        }

        public virtual bool Equals(BeneficiaireEffectifPersonneMorale other)
        {
            if (other is null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Static string.Equals is ordinal and case-sensitive, and treats two nulls as equal.
            return string.Equals(RaisonSociale, other.RaisonSociale) && string.Equals(Siren, other.Siren) && string.Equals(Nic, other.Nic);
        }

        public static bool operator ==(BeneficiaireEffectifPersonneMorale x, BeneficiaireEffectifPersonneMorale y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            // Reaching here with x null means y is not null, since the reference check caught both
            // being null.
            if (x is null)
            {
                return false;
            }

            return x.Equals(y);
        }


        public static bool operator !=(BeneficiaireEffectifPersonneMorale x, BeneficiaireEffectifPersonneMorale y)
        {
            return !(x == y);
        }
    }
}
