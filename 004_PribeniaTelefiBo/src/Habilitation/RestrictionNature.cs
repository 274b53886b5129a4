/*
 * Serializable restriction entry that attaches a text value of a given CodeTypeValeur to an
 * Utilisateur, with creation and modification dates and logins. Only DateModification is nullable.
 * ToString returns a short label built from the text value.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation
{
    /// <summary>
    /// Object RestrictionNature.
    /// </summary>
    [DataContract(Namespace = "", IsReference = true)]
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public class RestrictionNature
    {
        #region Propriétes

        [DataMember]
        public virtual int IdRestriction { get; set; }

        [DataMember]
        public virtual Utilisateur UtilisateurTelefi { get; set; }

        [DataMember]
        public virtual string CodeTypeValeur { get; set; }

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

        /// <summary>
        /// Builds "RestrictionNature " followed by TxtValeur. A value of "X" gives
        /// "RestrictionNature X", and a null TxtValeur gives "RestrictionNature " because
        /// string.Format writes null as empty.
        /// </summary>
        public override string ToString()
        {
            return string.Format("RestrictionNature {0}", TxtValeur);
        }
    }
}
