/*
 * Serializable production-assignment rule giving a managing agency, a manager, alert emails and an
 * optional validity window, with its attached AffectationProductionRegle and audit fields.
 * IsValide checks a proposed new rule's start date against this assignment's window. IsNative
 * recognises the reserved "NATIVE" identifier.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    [DataContract(Namespace = "")]
    public class AffectationProduction
    {
        [DataMember]
        public virtual string Id { get; set; }

        [DataMember]
        public virtual string CodeAgenceGestion { get; set; }

        [DataMember]
        public virtual string CodeGestionnaire { get; set; }

        [DataMember]
        public virtual string EmailAlerte { get; set; }

        [DataMember]
        public virtual string EmailAlerteException { get; set; }

        [DataMember]
        public virtual DateTime? DateDebutValidite { get; set; }

        [DataMember]
        public virtual DateTime? DateFinValidite { get; set; }

        [DataMember]
        public virtual string Commentaire { get; set; }

        [DataMember]
        public virtual AffectationProductionRegle Regle { get; set; }

        /// <summary>
        /// Returns false when DateDebutValidite is null, because both lifted comparisons are then
        /// false. Otherwise it returns true if there is no end date, or if the new start date is on
        /// or before DateFinValidite. Example: end day D with new start D+1 gives false. A null new
        /// start date against a set end date also gives false.
        /// </summary>
        public virtual bool IsValide(DateTime? dateDebutValiditeNouvelleRegle)
        {
            // Validité actuelle
            if (DateTime.Now >= DateDebutValidite)
                return DateFinValidite == null || dateDebutValiditeNouvelleRegle <= DateFinValidite.Value;
            else if (DateTime.Now < DateDebutValidite)
                return DateFinValidite == null || dateDebutValiditeNouvelleRegle <= DateFinValidite.Value;

            // Aucune date de début de validité
            return false;
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison: "native" or a null Id returns false.
        /// </summary>
        public virtual bool IsNative()
        {
            return string.Equals(Id, "NATIVE");
        }

        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        [DataMember]
        public virtual string CodeLoginCreation { get; set; }

        [DataMember]
        public virtual string CodeLoginModification { get; set; }
    }
}
