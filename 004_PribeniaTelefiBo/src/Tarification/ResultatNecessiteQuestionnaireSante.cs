/*
 * Wraps the health questionnaire file returned by a check on whether one is needed.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public class ResultatNecessiteQuestionnaireSante
    {
        [DataMember]
        public DossierQuestionnaireSante Dossier { get; set; }
    }
}
