/*
 * Represents a natural person identified as a beneficial owner, as a data contract whose eleven
 * properties are all serialized. Instances compare by value: the typed Equals, the object override
 * and the == and != operators all end up comparing the same fields, with strings matched
 * case-insensitively. GetHashCode hashes the same fields with the same case rule, so equal
 * instances always give the same hash. Every property is settable, so changing one after the
 * instance is put in a hash-based collection means that collection can no longer find it.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif
{
    /// <summary>
    /// Classe métier représentant un bénéficiaire effectif personne physique
    /// </summary>
    [DataContract(Namespace = "")]
    public class IdentificationBeneficiaireEffectifPersonnePhysique: IEquatable<IdentificationBeneficiaireEffectifPersonnePhysique>
    {
        /// <summary>
        /// Flag compared and hashed like the other fields; two records that differ only by this
        /// flag are not equal.
        /// </summary>
        [DataMember]
        public virtual bool EstDirigeant
        {
            get; set;
        }

        [DataMember]
        public virtual String Civilite
        {
            get; set;
        }

        [DataMember]
        public virtual String Nom
        {
            get; set;
        }

        [DataMember]
        public virtual String NomJeuneFille
        {
            get; set;
        }

        [DataMember]
        public virtual String Prenom
        {
            get; set;
        }

        [DataMember]
        public virtual DateTime? DateNaissance
        {
            get; set;
        }

        [DataMember]
        public virtual String CodePostalNaissance
        {
            get; set;
        }

        [DataMember]
        public virtual String VilleNaissance
        {
            get; set;
        }

        [DataMember]
        public virtual String CodeVilleNaissance
        {
            get; set;
        }

        [DataMember]
        public virtual String CodePaysNaissance
        {
            get; set;
        }

        [DataMember]
        public String LibellePaysNaissance
        {
            get; set;
        }

        /// <summary>
        /// Requires the exact same runtime type, so a derived-class instance never equals a
        /// base-class instance through this overload, even with identical fields.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != this.GetType())
                return false;
            return Equals(obj as IdentificationBeneficiaireEffectifPersonnePhysique);
        }

        public override int GetHashCode()
        {
            // Overflow from repeated multiplication wraps around instead of throwing.
            unchecked
            {
                // A bool hashes to 1 or 0, so EstDirigeant = true gives a seed of 1; the next step
                // gives 1 * 397 = 397, XORed with the hash of Civilite.
                var result = EstDirigeant.GetHashCode();
                // The case-insensitive hasher keeps "Dupont" and "DUPONT" on the same hash,
                // because Equals treats them as equal; a null string adds 0.
                result = (result * 397) ^ (this.Civilite != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(this.Civilite) : 0);
                result = (result * 397) ^ (this.Nom != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(this.Nom) : 0);
                result = (result * 397) ^ (this.NomJeuneFille != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(this.NomJeuneFille) : 0);
                result = (result * 397) ^ (this.Prenom != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(this.Prenom) : 0);
                // An empty Nullable<DateTime> hashes to 0, the same as a null string.
                result = (result*397) ^ DateNaissance.GetHashCode();
                result = (result * 397) ^ (this.CodePostalNaissance != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(this.CodePostalNaissance) : 0);
                result = (result * 397) ^ (this.VilleNaissance != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(this.VilleNaissance) : 0);
                result = (result * 397) ^ (this.CodeVilleNaissance != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(this.CodeVilleNaissance) : 0);
                result = (result * 397) ^ (this.CodePaysNaissance != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(this.CodePaysNaissance) : 0);
                result = (result * 397) ^ (this.LibellePaysNaissance != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(this.LibellePaysNaissance) : 0);
                return result;
            }
        }

        /// <summary>
        /// Compares all eleven fields and stops at the first mismatch. Two null strings are equal,
        /// and null never equals a non-null string. Two dates with no value are equal.
        /// </summary>
        public virtual bool Equals(IdentificationBeneficiaireEffectifPersonnePhysique other)
        {
            if (ReferenceEquals(other, null))
                return false;
            if (ReferenceEquals(this, other))
                return true;
            return this.EstDirigeant == other.EstDirigeant
                && String.Equals(this.Civilite, other.Civilite, StringComparison.OrdinalIgnoreCase)
                && String.Equals(this.Nom, other.Nom, StringComparison.OrdinalIgnoreCase)
                && String.Equals(this.NomJeuneFille, other.NomJeuneFille, StringComparison.OrdinalIgnoreCase)
                && String.Equals(this.Prenom, other.Prenom, StringComparison.OrdinalIgnoreCase)                
                && this.DateNaissance.Equals(other.DateNaissance)
                && String.Equals(this.CodePostalNaissance, other.CodePostalNaissance, StringComparison.OrdinalIgnoreCase)
                && String.Equals(this.VilleNaissance, other.VilleNaissance, StringComparison.OrdinalIgnoreCase)
                && String.Equals(this.CodeVilleNaissance, other.CodeVilleNaissance, StringComparison.OrdinalIgnoreCase)
                && String.Equals(this.CodePaysNaissance, other.CodePaysNaissance, StringComparison.OrdinalIgnoreCase)
                && String.Equals(this.LibellePaysNaissance, other.LibellePaysNaissance, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Two references to the same object, or two nulls, are equal. A null y is unequal to a
        /// non-null x. Otherwise the result comes from y.Equals(x), which returns false when x is
        /// null.
        /// </summary>
        public static bool operator ==(IdentificationBeneficiaireEffectifPersonnePhysique x, IdentificationBeneficiaireEffectifPersonnePhysique y)
        {
            if (ReferenceEquals(y, x))
                return true;
            if (ReferenceEquals(y, null))
                return false;
            return y.Equals(x);
        }

        /// <summary>
        /// Defined as the exact negation of ==, so the two operators always agree, including on
        /// nulls.
        /// </summary>
        public static bool operator !=(IdentificationBeneficiaireEffectifPersonnePhysique x, IdentificationBeneficiaireEffectifPersonnePhysique y)
        {
            return !(x == y);
        }
    }
}
