/*
 * Describes the service in charge of a file as a serializable contract with value equality.
 * Equals(ServiceGestionnaire) compares four string fields ordinally and treats null and empty as
 * the same value; DATEEXCEPTION, JOUR1EXCEPTION and JOUR2EXCEPTION take no part in it. GetHashCode
 * mixes the same four fields and maps null or empty to 0, so two instances that Equals accepts
 * also get equal hash codes. Equals(object) checks the type and then delegates to the typed
 * overload.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    /// <summary>
    /// Service en charge du dossier en cours.
    /// </summary>
    [DataContract(Namespace = "")]
    [DebuggerDisplay("ServiceGestionnaire[CODESERVICE='{CODESERVICE}' / CODEUTILISATEUR='{CODEUTILISATEUR}' / EMAILALERTE='{EMAILALERTE}' / EMAILALERTEEXCEPTION='{EMAILALERTEEXCEPTION}']")]
    public class ServiceGestionnaire : IEquatable<ServiceGestionnaire>
    {
        /// <summary>
        /// Code du service.
        /// </summary>
        [DataMember]
        public string CODESERVICE { get; set; }

        /// <summary>
        /// Code de l'utilisateur.
        /// </summary>
        [DataMember]
        public string CODEUTILISATEUR { get; set; }

        /// <summary>
        /// Date d'exception.
        /// </summary>
        [DataMember]
        public Nullable<DateTime> DATEEXCEPTION { get; set; }

        /// <summary>
        /// Email d'alerte.
        /// </summary>
        [DataMember]
        public string EMAILALERTE { get; set; }

        /// <summary>
        /// Email d'alerte d'exception.
        /// </summary>
        [DataMember]
        public string EMAILALERTEEXCEPTION { get; set; }

        /// <summary>
        /// Jour 1 d'exception.
        /// </summary>
        [DataMember]
        public Nullable<int> JOUR1EXCEPTION { get; set; }

        /// <summary>
        /// Jour 2 d'exception.
        /// </summary>
        [DataMember]
        public Nullable<int> JOUR2EXCEPTION { get; set; }

        /// <summary>
        /// Methode Equals surchargée.
        /// </summary>
        /// <param name="other">Objet.</param>
        /// <returns>Booléan</returns>
        public virtual bool Equals(ServiceGestionnaire other)
        {
            // The class defines no operator ==, so this is a reference check: the same instance is
            // always equal to itself.
            if (this == other)
            {
                return true;
            }

            // A null argument never equals an existing instance.
            if (other == null)
            {
                return false;
            }

            if (!string.Equals(CODESERVICE, other.CODESERVICE, StringComparison.Ordinal))
            {
                // A mismatch fails only when at least one side has text: CODESERVICE null on one
                // side and "" on the other makes string.Equals false, but both pass IsNullOrEmpty,
                // so the comparison moves on. The three blocks below repeat this rule for their
                // fields.
                if (!string.IsNullOrEmpty(CODESERVICE) || !string.IsNullOrEmpty(other.CODESERVICE))
                {
                    return false;
                }
            }

            if (!string.Equals(CODEUTILISATEUR, other.CODEUTILISATEUR, StringComparison.Ordinal))
            {
                if (!string.IsNullOrEmpty(CODEUTILISATEUR) || !string.IsNullOrEmpty(other.CODEUTILISATEUR))
                {
                    return false;
                }
            }

            if (!string.Equals(EMAILALERTE, other.EMAILALERTE, StringComparison.Ordinal))
            {
                if (!string.IsNullOrEmpty(EMAILALERTE) || !string.IsNullOrEmpty(other.EMAILALERTE))
                {
                    return false;
                }
            }

            if (!string.Equals(EMAILALERTEEXCEPTION, other.EMAILALERTEEXCEPTION, StringComparison.Ordinal))
            {
                if (!string.IsNullOrEmpty(EMAILALERTEEXCEPTION) || !string.IsNullOrEmpty(other.EMAILALERTEEXCEPTION))
                {
                    return false;
                }
            }

            // Reached only when all four compared fields match, whatever the exception date and
            // day values are.
            return true;
        }

        /// <summary>
        /// Lets untyped callers, such as collections working on object, use the same value rules.
        /// </summary>
        public override bool Equals(object other)
        {
            if (this == other)
            {
                return true;
            }

            if (other == null)
            {
                return false;
            }

            // Any object that is not a ServiceGestionnaire is unequal, which also keeps the cast
            // below from failing.
            if (!(other is ServiceGestionnaire))
            {
                return false;
            }
            return Equals((ServiceGestionnaire)other);
        }

        /// <summary>
        /// Seeds with 7 and multiplies by 31 before adding each field, so field order matters. When
        /// all four fields are empty the result is 7 × 31⁴ = 6464647.
        /// </summary>
        public override int GetHashCode()
        {
            int hashcode = 7;
            // Null and empty both add 0, matching the rule in Equals that treats them as equal;
            // larger values wrap around in the default unchecked context.
            hashcode = 31 * hashcode + (string.IsNullOrEmpty(this.CODESERVICE) ? 0 : CODESERVICE.GetHashCode());
            hashcode = 31 * hashcode + (string.IsNullOrEmpty(this.CODEUTILISATEUR) ? 0 : CODEUTILISATEUR.GetHashCode());
            hashcode = 31 * hashcode + (string.IsNullOrEmpty(this.EMAILALERTE) ? 0 : EMAILALERTE.GetHashCode());
            hashcode = 31 * hashcode + (string.IsNullOrEmpty(this.EMAILALERTEEXCEPTION) ? 0 : EMAILALERTEEXCEPTION.GetHashCode());
            return hashcode;
        }
    }
}
