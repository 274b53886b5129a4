/*
 * A serializable set of string codes that assigns an affaire to a production agency and sector and
 * to a management service, and keeps the original management service code next to the current one.
 */
namespace Pribenia.Telefi.Bo.Tarification
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class AffectationAffaire
    {
        [DataMember]
        public string CodeAgenceProduction { get; set; }

        [DataMember]
        public string CodeSecteurProduction { get; set; }

        [DataMember]
        public string CodeServiceGestion { get; set; }

        [DataMember]
        public string CodeServiceGestionOrigine { get; set; }
    }
}
