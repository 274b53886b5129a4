/*
 * Adds company identifiers and tax flags to a private person's professional situation, with the
 * same fields that Societe has.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public class SituationProfessionnellePpns : SituationProfessionnelleParticulier
    {
        /// <summary>
        /// Code Ape
        /// </summary>
        [DataMember]
        public string CodeAPE { get; set; }

        /// <summary>
        /// Nullable flags, so an unknown answer stays distinct from false.
        /// </summary>
        [DataMember]
        public bool? IsReverseTVA { get; set; }

        [DataMember]
        public bool? IsTaxePro { get; set; }

        [DataMember]
        public RCS RCS { get; set; }

        [DataMember]
        public Siret Siret { get; set; }

    }
}
