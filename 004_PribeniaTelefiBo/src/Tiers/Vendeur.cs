/*
 * Seller record with contact details, a dealership code, a validity period and creation and
 * modification audit data.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    /// <summary>
    /// Métier Vendeur.
    /// </summary>
    [DataContract(Namespace = "")]
    public class Vendeur
    {
        /// <summary>
        /// Non-nullable, so an unset value reads as 0.
        /// </summary>
        [DataMember]
        public virtual int CodeVendeur { get; set; }

        [DataMember]
        public virtual string Nom { get; set; }

        [DataMember]
        public virtual string Prenom { get; set; }

        [DataMember]
        public virtual string Telephone { get; set; }

        [DataMember]
        public virtual string CodeConcession { get; set; }

        [DataMember]
        public virtual DateTime DateDebutValidite { get; set; }

        /// <summary>
        /// Nullable, so a seller can have no end date set.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateFinValidite { get; set; }

        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        /// <summary>
        /// Nullable, so the value can be absent, while DateCreation always holds a value.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        [DataMember]
        public virtual string LoginCreation { get; set; }

        [DataMember]
        public virtual string LoginModification { get; set; }
    }
}
