/*
 * Declares a single operation that records the current screen, given as a string.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services
{
    public interface IServiceMetierTelefiStatsCollector
    {
        void DefinitEcranEnCours(string currentScreen);
    }
}
