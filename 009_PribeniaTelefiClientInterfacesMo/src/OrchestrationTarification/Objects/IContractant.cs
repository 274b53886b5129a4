/*
 * Declares the main contractant as an ITiers that also exposes its beneficial owners, read-only.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface IContractant : ITiers
    {
        IBeneficiairesEffectifs BeneficiairesEffectifs { get; }
    }
}
