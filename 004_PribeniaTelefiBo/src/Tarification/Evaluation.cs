/*
 * Carries one evaluation result tied to a tarification, with its correlation id, budget,
 * confidence index, opinion and date.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    /// <summary>
    /// IsReference = true makes the serializer keep object identity, so a shared instance is
    /// written once and referenced afterwards.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public class Evaluation 
    {
        [DataMember]
        public Guid CorrelationEvaluationId { get; set; }

        [DataMember]
        public Double? Budget { get; set; }

        [DataMember]
        public String Indice_De_Confiance { get; set; }

        [DataMember]
        public Byte? Avis { get; set; }

        [DataMember]
        public DateTime DateEvaluation { get; set; }

        [DataMember]
        public virtual long IdTarification { get; set; }

        public Evaluation()
        {
        }

    }
}
