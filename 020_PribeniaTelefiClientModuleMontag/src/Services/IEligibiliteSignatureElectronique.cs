/*
 * Declares two yes-or-no checks on an IDemande, compatibility and eligibility, for electronic
 * signature.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services
{
    public interface IEligibiliteSignatureElectronique
    {
        bool EstCompatible(IDemande demande);
        bool EstEligible(IDemande demande);
    }
}
