/*
 * Search criteria for DroitGroupe entries, filtered by lists of right codes and group codes.
 * Results are ordered by default on the CodeDroit property, and the root entity is aliased "dg".
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation
{
    [DataContract(IsReference = true, Namespace = "")]
    public class DroitGroupeRechercheCritere : RechercheCritereBase<DroitGroupe>
    {
        [DataMember]
        public System.Collections.Generic.List<string> DroitCodes { get; set; }
        [DataMember]
        public System.Collections.Generic.List<string> GroupeCodes { get; set; }

        public override string OrderPropertyDefault
        {
            get { return "CodeDroit"; }
        }
        public override string RootAlias
        {
            get
            {
                return ("dg");
            }
        }
    }
}
