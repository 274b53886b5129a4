/*
 * Resolves an IBanque from a bank-code entry plus a branch code string.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier
{
    public interface IBanqueContainer
    {
        IBanque GetBanque(ICodeBanque codeBanque, string codeGuichet);
    }
}
