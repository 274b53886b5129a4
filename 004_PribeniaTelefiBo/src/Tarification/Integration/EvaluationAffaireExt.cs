/*
 * Records one evaluation of a lead: its correlation Guid, an optional budget, a confidence
 * indicator, an optional yes/no Avis, the evaluation date and a linked Tarif.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification.Integration
{
    [DataContract]
    public class EvaluationAffaireExt
    {
        [DataMember]
        public System.Guid CorrelationEvaluationId { get; set; }

        [DataMember]
        public double? Budget { get; set; }

        [DataMember]
        public string Indice_De_Confiance { get; set; }

        [DataMember]
        public Nullable<bool> Avis { get; set; }

        [DataMember]
        public DateTime DateEvaluation { get; set; }

        [DataMember]
        public virtual Tarif Tarification { get; set; }
    }
}
