/*
 * Three non-nullable double amounts, apport TTC, deposit and first rent, each reading 0 when
 * absent from the message, with no null state.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public class TarifQuestionnaireSante
    {
        [DataMember]
        public double MontantApportTtc
        {
            get;
            set;
        }

        [DataMember]
        public double MontantDepotGarantie
        {
            get;
            set;
        }

        [DataMember]
        public double MontantPremierLoyer
        {
            get;
            set;
        }
    }
}
