using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation
{
    /// <summary>
    /// Object FonctionProfil.
    /// correspond à l'entité du model uniquement pour le mapping sur les routines oracle.
    /// </summary>
    [DataContract(Namespace = "")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public class FonctionProfil
    {
        /// <summary>
        /// Flat mapping target for database routines, not a model entity; every property is a plain
        /// serialized value.
        /// </summary>
        [DataMember]
        public virtual int IdFonctionProfil { get; set; }

        /// <summary>
        /// Kept as a boolean flag; the routine mapping decides what it means per function.
        /// </summary>
        [DataMember]
        public virtual bool IsEkipObligatoire { get; set; }

        [DataMember]
        public virtual string LibelleFonction { get; set; }

        [DataMember]
        public virtual string CodeProfil { get; set; }

        [DataMember]
        public virtual string CodeProfilExterne { get; set; }

        [DataMember]
        public virtual string CodeSigle { get; set; }
    }
}
