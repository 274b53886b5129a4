/*
 * Employer postal address, phone and company name for a private person's main job.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public class Employeur
    {
        [DataMember]
        public string Adresse1 { get; set; }

        [DataMember]
        public string Adresse2 { get; set; }

        [DataMember]
        public string BureauDistributeur { get; set; }

        /// <summary>
        /// The address parts are plain strings, and country, postal code and delivery office are
        /// not validated or cross-checked here.
        /// </summary>
        [DataMember]
        public string CodePays { get; set; }

        [DataMember]
        public string CodePostal { get; set; }

        [DataMember]
        public string Commune { get; set; }

        [DataMember]
        public string NumTelephone { get; set; }

        [DataMember]
        public string RaisonSociale { get; set; }
  }
}
