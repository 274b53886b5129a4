/*
 * Code tester on NatureCode: a condition applies when its CodeValeur equals the context's nature
 * code, as compared by the code-value base.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(ICritereDeltaConditionsTester))]
    public class CritereDeltaConditionsTesterNatureBien : CritereDeltaConditionsTesterCodeValeurBase
    {
        #region Properties

        /// <summary>
        /// A null NatureCode matches only a condition whose CodeValeur is null too.
        /// </summary>
        protected override string GetCodeValeurFromContext(CritereDeltaConditionsTestContext context)
        {
            return context.NatureCode;
        }
        #endregion

        #region Ctor

        public CritereDeltaConditionsTesterNatureBien()
            : base("14")
        {
        }

        #endregion
    }
}
