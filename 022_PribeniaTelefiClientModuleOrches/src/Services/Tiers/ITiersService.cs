using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Tiers
{
    /// <summary>
    /// Représente le service des tiers de tarification.
    /// </summary>
    public interface ITiersService
    {
        /// <summary>
        /// Retourne l'age du tiers
        /// </summary>
        /// <param name="tiers">Le tiers</param>
        /// <param name="trancheAgeParDefaut">La tranche d'âge par défaut</param>
        /// <returns>Retourne l'intervale d'âge du tiers ou par défaut</returns>
        Range<int> RecupererAgeTiers(ITiers tiers, Range<int> trancheAgeParDefaut);
    }
}
