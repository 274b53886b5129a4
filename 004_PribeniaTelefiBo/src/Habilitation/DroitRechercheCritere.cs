/*
 * Search criteria for Droit entries, filtered by a list of right type codes. Results are ordered
 * by default on Droit.Code, and the root entity is aliased "d".
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation
{
    [DataContract(IsReference = true, Namespace = "")]
    public class DroitRechercheCritere : RechercheCritereBase<Droit>
    {
        public override string OrderPropertyDefault
        {
            get { return "Code"; }
        }
        public override string RootAlias
        {
            get
            {
                return ("d");
            }
        }

        [DataMember]
        public System.Collections.Generic.List<string> TypeDroitCodes { get; set; }
    }
}
