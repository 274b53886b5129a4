/*
 * Holds income as an optional monthly amount and an optional months-per-year count, both null
 * until set.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    public class RevenusLocal : IRevenus
    {
        public double? MontantMensuel { get; set; }
        public int? NombreMoisPourRevenuAnnuel { get; set; }
    }
}
