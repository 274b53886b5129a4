/*
 * Exposes read-only startup options: whether to clear the local reference data, whether to start
 * offline, an optional specific proxy with address and credentials, and which
 * ServiceMetierTelefiTypes to use.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects
{
    public interface ICommandLineOptions
    {
        bool EffaceReferentielLocal { get; }

        bool ModeDeconnecteParDefaut { get; }

        string ProxySpecifiqueAdresse { get; }

        string ProxySpecifiqueMotDePasse { get; }

        string ProxySpecifiqueUtilisateur { get; }

        ServiceMetierTelefiTypes ServiceMetierTelefiType { get; }

        bool UtiliseProxySpecifique { get; }
    }
}
