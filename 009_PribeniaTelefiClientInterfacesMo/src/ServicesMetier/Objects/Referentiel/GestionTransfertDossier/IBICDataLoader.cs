/*
 * Loader for BIC entries that extends the generic IRefObjectDataLoader with lookups by BIC code
 * and by bank code.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier
{
    public interface IBICDataLoader : IRefObjectDataLoader<string, string, IBIC>
    {
        IBIC Get(string code);

        IBIC GetFromCodeBanque(string code);
    }
}
