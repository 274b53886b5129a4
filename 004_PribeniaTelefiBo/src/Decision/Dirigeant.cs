/*
 * Company director identity, combining an EtatCivil, birth details and an optional numeric
 * identifier.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public class Dirigeant
    {
        [DataMember]
        public EtatCivil EtatCivil { get; set; }

        [DataMember]
        public int? IdentifiantDirigeant { get; set; }

        [DataMember]
        public Naissance Naissance { get; set; }
    }
}
