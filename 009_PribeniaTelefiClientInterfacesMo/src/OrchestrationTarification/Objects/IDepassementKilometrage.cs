/*
 * Declares one mileage-overrun band with nullable minimum and maximum kilometres, its HT and TTC
 * values and an index.
 */
using System;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface IDepassementKilometrage
    {
        Nullable<int> DepassementKmMax { get; set; }
        Nullable<int> DepassementKmMin { get; set; }
        int Index { get; set; }
        Nullable<double> ValeurDepassementHt { get; set; }
        Nullable<double> ValeurDepassementTTC { get; set; }        
    }
}
