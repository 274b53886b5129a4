/*
 * Code tester on NiveauPrixCode: a condition applies when its CodeValeur equals the context's
 * price-level code exactly.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(ICritereDeltaConditionsTester))]
    public class CritereDeltaConditionsTesterNiveauPrix : CritereDeltaConditionsTesterCodeValeurBase
    {
        #region Properties

        /// <summary>
        /// The comparison is case-sensitive, so codes must match character for character; a null
        /// matches only a null CodeValeur.
        /// </summary>
        protected override string GetCodeValeurFromContext(CritereDeltaConditionsTestContext context)
        {
            return context.NiveauPrixCode;
        }

        #endregion

        #region Ctor

        public CritereDeltaConditionsTesterNiveauPrix()
            : base("5")
        {
        }

        #endregion
    }
}
