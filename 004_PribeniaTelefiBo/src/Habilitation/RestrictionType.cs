/*
 * Serializable restriction entry for an Utilisateur. It holds a CodeTypeValeur with an Active flag
 * and a value that can be a date, a text or both, plus creation and modification dates and logins.
 */
using System;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace Pribenia.Telefi.Bo.Habilitation
{
    /// <summary>
    /// Object RestrictionType.
    /// </summary>
    [DataContract(Namespace = "", IsReference = true)]
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public class RestrictionType
    {
        #region Propriétés

        [DataMember]
        public virtual int IdRestriction { get; set; }

        [DataMember]
        public virtual Utilisateur UtilisateurTelefi { get; set; }

        [DataMember]
        public virtual bool Active { get; set; }

        [DataMember]
        public virtual string CodeTypeValeur { get; set; }

        /// <summary>
        /// Nullable, so an entry can carry only TxtValeur. TxtValeur may also be null, which leaves
        /// only the type code.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateValeur { get; set; }

        [DataMember]
        public virtual string TxtValeur { get; set; }

        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        [DataMember]
        public virtual string LoginCreation { get; set; }

        [DataMember]
        public virtual string LoginModification { get; set; }
        #endregion
    }
}
