/*
 * Civil status of a person: civility code and label, language, sex, nationality, birth and usage
 * names, and first name.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public class EtatCivil
    {
        [DataMember]
        public string CodeCivilite { get; set; }

        [DataMember]
        public string CodeLangue { get; set; }

        /// <summary>
        /// Nullable, so an unknown sex serializes as null instead of the enum's default member.
        /// </summary>
        [DataMember]
        public TypeSexe? CodeSexe { get; set; }

        [DataMember]
        public string LibelleCivilite { get; set; }

        [DataMember]
        public string Nationalite { get; set; }

        [DataMember]
        public string NomNaissance { get; set; }

        [DataMember]
        public string NomUsage { get; set; }

        [DataMember]
        public string Prenom { get; set; }
  }
}
