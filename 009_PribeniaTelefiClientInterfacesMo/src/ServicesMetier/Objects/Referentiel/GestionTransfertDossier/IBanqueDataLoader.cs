/*
 * Fetches a Bo.Tiers Banque business object from raw bank and branch code strings.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier
{
    using Pribenia.Telefi.Bo.Tiers;

    public interface IBanqueDataLoader
    {
        Banque ReferentielFindBanque(string banqueCode, string guichetCode);
    }
}
