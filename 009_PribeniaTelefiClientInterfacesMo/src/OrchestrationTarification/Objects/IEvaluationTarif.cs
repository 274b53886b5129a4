/*
 * Declares one valuation with nullable budget and opinion values and a confidence index held as a
 * string.
 */
using System;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface IEvaluationTarif
    {
        Nullable<double> Budget { get; set; }        
        string Indice_De_Confiance { get; set; }
        Nullable<double> Avis { get; set; }
    }
}
