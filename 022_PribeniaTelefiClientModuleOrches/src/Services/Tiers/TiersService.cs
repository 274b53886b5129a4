using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Tiers
{
    /// <summary>
    /// Service des tiers de tarification.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, typeof(ITiersService))]
    public class TiersService : ITiersService
    {
        /// <summary>
        /// Retourne l'age du tiers : son âge en années lorsque sa date de naissance est connue, sinon la tranche par défaut.
        /// </summary>
        public Range<int> RecupererAgeTiers(ITiers tiers, Range<int> trancheAgeParDefaut)
        {
            return tiers.DateNaissance.HasValue ? new Range<int>(tiers.AgeEnAnnee, tiers.AgeEnAnnee) : trancheAgeParDefaut;
        }
    }
}
