/*
 * A right granted to a group (CodeDroit plus CodeGroupe, keyed by a PairIdComponent). It takes
 * part in IDroitSource comparisons at the fixed level DROIT_NIVEAU (2). Equality and ordering look
 * only at the level and CodeDroit, so CodeGroupe and Actif play no part in them.
 */
using System;
using System.Runtime.Serialization;


namespace Pribenia.Telefi.Bo.Habilitation
{
    #region CLASSES
    [DataContract(Namespace = "")]
    public class DroitGroupe : IDroitSource
    {
        #region CONSTANTES
        public const Int32 DROIT_NIVEAU = 2;
        #endregion

        #region PROPRIETES
        [DataMember]
        public virtual Boolean Actif { get; set; }

        [DataMember]
        public virtual String CodeDroit { get; set; }

        [DataMember]
        public virtual String CodeGroupe { get; set; }

        [DataMember]
        public virtual PairIdComponent Id { get; set; }
        #endregion

        #region MEMBRE DE L'INTERFACE IDROITSOURCE
        /// <summary>
        /// Explicit implementation, so Niveau can only be read through an IDroitSource reference;
        /// it always returns 2.
        /// </summary>
        Int32 IDroitSource.Niveau
        {
            get { return DroitGroupe.DROIT_NIVEAU; }
        }

        /// <summary>
        /// Equal only when the other source has the same runtime type, the same CodeDroit (ordinal,
        /// case-sensitive) and level 2. Two DroitGroupe for different groups but the same right
        /// code therefore compare equal.
        /// </summary>
        public Boolean Equals(IDroitSource other)
        {
            if (Object.ReferenceEquals(other, this)) return true;

            if (other == null) return false;

            if (!GetType().Equals(other.GetType())) return false;

            if (!String.Equals(CodeDroit, other.CodeDroit, StringComparison.Ordinal)) return false;

            if (DroitGroupe.DROIT_NIVEAU != other.Niveau) return false;

            return true;
        }

        /// <summary>
        /// Orders any IDroitSource by level first, then by ordinal CodeDroit, whatever its concrete
        /// type. For example, against a level-1 source, 2.CompareTo(1) is positive, so this sorts
        /// after it; null sorts first.
        /// </summary>
        public Int32 CompareTo(IDroitSource other)
        {
            if (Object.ReferenceEquals(this, other)) return 0;

            if (other == null) return 1;

            Int32 niveauResult = DroitGroupe.DROIT_NIVEAU.CompareTo(other.Niveau);
            if (niveauResult != 0) return niveauResult;

            return String.Compare(CodeDroit, other.CodeDroit, StringComparison.Ordinal);
        }
        #endregion
    }
    #endregion
}
