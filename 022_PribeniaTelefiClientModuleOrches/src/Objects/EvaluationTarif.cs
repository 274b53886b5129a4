/*
 * Holds a tariff evaluation: a nullable budget and opinion value, a confidence index kept as a
 * string, the evaluation date and a Guid for correlating the evaluation.
 */
using System;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Évaluation d'un tarif (budget, indice de confiance, avis).
    /// </summary>
    public class EvaluationTarif : IEvaluationTarif
    {
        public Nullable<double> Budget { get; set; }

        public string Indice_De_Confiance { get; set; }

        public Nullable<double> Avis { get; set; }

        public DateTime DateEvaluation { get; set; }

        public Guid CorrelationEvaluationId { get; set; }
    }
}
