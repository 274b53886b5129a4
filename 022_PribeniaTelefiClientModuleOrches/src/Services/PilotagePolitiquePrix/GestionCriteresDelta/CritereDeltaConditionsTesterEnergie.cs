/*
 * Code tester on EnergieCode: a condition applies when its CodeValeur equals the context's energy
 * code exactly, as compared by the code-value base.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(ICritereDeltaConditionsTester))]
    public class CritereDeltaConditionsTesterEnergie : CritereDeltaConditionsTesterCodeValeurBase
    {
        #region Properties

        /// <summary>
        /// If EnergieCode is null, only a condition whose CodeValeur is also null matches.
        /// </summary>
        protected override string GetCodeValeurFromContext(CritereDeltaConditionsTestContext context)
        {
            return context.EnergieCode;
        }

        #endregion

        #region Ctor

        public CritereDeltaConditionsTesterEnergie()
            : base("18")
        {
        }

        #endregion
    }
}
