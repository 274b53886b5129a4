/*
 * Serializable record giving an integer NivConfiance for a login, a Marche, a nature code and an
 * IsOccasion flag over a validity period, along with the login of the last change. IsReference =
 * true makes the serializer keep object identity for instances of this type.
 */
using System;
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.ReseauCommercial;

namespace Pribenia.Telefi.Bo.Habilitation
{
    [DataContract(Namespace = "", IsReference = true)]
    public class NiveauConfiance
    {
        [DataMember]
        public virtual int IdNivConfiance { get; set; }

        [DataMember]
        public virtual string Login { get; set; }

        [DataMember]
        public virtual Marche Marche { get; set; }

        [DataMember]
        public virtual string CodeNatureBien { get; set; }

        [DataMember]
        public virtual bool IsOccasion { get; set; }

        [DataMember]
        public virtual int NivConfiance { get; set; }

        [DataMember]
        public virtual DateTime DateDebutValidite { get; set; }

        [DataMember]
        public virtual string LoginModification { get; set; }

        /// <summary>
        /// Nullable, unlike DateDebutValidite, so only the start of validity must be set.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateFinValidite { get; set; }
    }
}
