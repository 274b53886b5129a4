/*
 * Intervenant carrying an SG agency; its constructor sets the role code "APPO", after the base
 * constructor has run.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    [DataContract(Namespace = "")]
    public class TiersAgenceSG : TiersIntervenant
    {
        [DataMember]
        public ReseauCommercial.AgenceSG AgenceSG;
        public TiersAgenceSG()
            : base()
        {
            CodeRole = "APPO";
        }
    }
}
