using Pribenia.Telefi.Bo.PolPrix;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    /// <summary>
    /// Defini le contrat pour les testeurs de conditions de critère de delta du types PolitiquePrixPrestationModification.
    /// </summary>
    public interface ICritereDeltaConditionsTester
    {
        /// <summary>
        /// Gets the type critere delta supporte.
        /// </summary>
        string TypeCritereDeltaCode { get; }

        /// <summary>
        /// Determine si le critère s'applique ou pas.
        /// </summary>
        /// <param name="condition">La condition.</param>
        /// <param name="context">Contexte.</param>
        /// <returns><c>True</c> si le critère s'applique, <c>False</c> sinon.</returns>
        bool EstApplicable(CritereDeltaConditions condition, CritereDeltaConditionsTestContext context);
    }
}
