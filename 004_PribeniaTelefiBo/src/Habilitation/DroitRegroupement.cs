/*
 * Defines a serializable link between a right code and a grouping code that acts as an
 * IDroitSource at the fixed level 1, along with the search criteria and result types for such
 * links. Equality and ordering against other right sources use only the level and CodeDroit.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.ReseauCommercial;

namespace Pribenia.Telefi.Bo.Habilitation
{
    [DataContract(Namespace = "")]
    public class DroitRegroupement : IDroitSource
    {
        /// <summary>
        /// Level reported through IDroitSource.Niveau. Every DroitRegroupement shares it, and it is
        /// the first key in CompareTo.
        /// </summary>
        public const int DROIT_NIVEAU = 1;

        #region Propriétés
        [DataMember]
        public virtual bool Actif { get; set; }

        [DataMember]
        public virtual String CodeDroit { get; set; }

        [DataMember]
        public virtual String CodeRegroupement { get; set; }

        [DataMember]
        public virtual PairIdComponent Id { get; set; }
        #endregion

        #region Implémentation de l'interface 'IDroitSource'

        /// <summary>
        /// Explicit implementation, so Niveau can only be read through an IDroitSource reference.
        /// </summary>
        int IDroitSource.Niveau { get { return DROIT_NIVEAU; } }

        /// <summary>
        /// Two instances of the same runtime type with the same CodeDroit are equal even when
        /// CodeRegroupement, Actif or Id differ.
        /// </summary>
        public bool Equals(IDroitSource other)
        {
            //test les références.
            if (ReferenceEquals(other, this)) return true;

            //test les objets à nul.
            if (other == null) return false;

            //test les types (GetType retourne toujours le type réel, contrairement à typeof)
            if (GetType() != other.GetType()) return false;

            // test les propriétés
            if (!string.Equals(CodeDroit, other.CodeDroit, StringComparison.Ordinal)) return false;
            if (DROIT_NIVEAU != other.Niveau) return false;

            return true;
        }

        public int CompareTo(IDroitSource other)
        {
            if (ReferenceEquals(this, other)) return 0;
            // A null other gives 1, so nulls sort before any instance.
            if (other == null) return 1;

            // Level comes first: against a source of level 2, 1.CompareTo(2) gives -1, so this one
            // sorts before it whatever the codes.
            int retour = DROIT_NIVEAU.CompareTo(other.Niveau);
            if (0 != retour) return retour;

            // At equal level the ordinal comparison puts "B" before "a", because upper-case
            // letters have lower code points.
            retour = String.Compare(CodeDroit, other.CodeDroit, StringComparison.Ordinal);

            return retour;
        }

        #endregion
    }

    [DataContract(Namespace = "", IsReference = true)]
    public class DroitRegroupementRechercheCritere : RechercheCritereBase<DroitRegroupement>
    {
        [DataMember]
        public List<String> DroitCodes { get; set; }

        [DataMember]
        public List<String> RegroupementCodes { get; set; }
        
        public override string OrderPropertyDefault { get { return "CodeDroit"; } }
        public override string RootAlias { get { return "dr"; } }
    }

    [DataContract(Namespace = "", IsReference = true)]
    public class DroitRegroupementRechercheResultat : RechercheResultatBase<DroitRegroupement>
    {
    }
}
