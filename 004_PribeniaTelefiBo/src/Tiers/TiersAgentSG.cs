/*
 * Intervenant carrying an SG agent; its constructor sets the role code "COSG", after the base
 * constructor has run.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    [DataContract(Namespace = "")]
    public class TiersAgentSG : TiersIntervenant
    {
        [DataMember]
        public ReseauCommercial.AgentSG AgentSG;
        public TiersAgentSG()
            : base()
        {
            CodeRole = "COSG";
        }
    }
}
