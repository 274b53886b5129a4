/*
 * Carries a role's health-questionnaire result: its dates, flags and the rules it failed, each
 * with a code and a label.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    [DataContract(Namespace = "")]
    public class TiersQuestionnaireSante 
    {
        [DataMember]
        public string Role { get; set; }

        [DataMember]
        public bool EstQsRequis { get; set; }

        [DataMember]
        public bool? EstDesNonCertififiee { get; set; }

        [DataMember]
        public System.DateTime DateReferenceCalcul { get; set; }

        [DataMember]
        public System.DateTime DateNaissance { get; set; }

        [DataMember]
        public bool EstADPSelectionne { get; set; }
        
        /// <summary>
        /// Can be null. GetLibelles treats null and empty the same way.
        /// </summary>
        [DataMember]
        public List<DetailRegleKO> DetailRegleKO { get; set; }

        /// <summary>
        /// Returns the Libelle of each failed rule, in list order, or a new empty list when there
        /// are none.
        /// </summary>
        public List<string> GetLibelles()
        {
            if (DetailRegleKO != null && DetailRegleKO.Count > 0)
                return DetailRegleKO.Select(x => x.Libelle).ToList();

            return new List<string>();
        }
    }

    /// <summary>
    /// One failed rule, given as a code and a label.
    /// </summary>
    [DataContract(Namespace = "")]
    public class DetailRegleKO
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Libelle { get; set; }
    }
}
