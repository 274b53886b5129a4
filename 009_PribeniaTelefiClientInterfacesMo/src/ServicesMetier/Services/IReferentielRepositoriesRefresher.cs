/*
 * Contract for refreshing the reference-data repositories in a single call.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services
{
    public interface IReferentielRepositoriesRefresher
    {
        void RefreshRepositories();
    }
}
