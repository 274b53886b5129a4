/*
 * Code tester on TypeEngagementRepriseCode: a condition applies when its CodeValeur equals the
 * context's code exactly. It is registered as a singleton ICritereDeltaConditionsTester.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(ICritereDeltaConditionsTester))]
    public class CritereDeltaConditionsTesterTypeEngagementReprise : CritereDeltaConditionsTesterCodeValeurBase
    {
        #region Properties

        /// <summary>
        /// The comparison is case-sensitive, and a null matches only a condition whose CodeValeur
        /// is also null.
        /// </summary>
        protected override string GetCodeValeurFromContext(CritereDeltaConditionsTestContext context)
        {
            return context.TypeEngagementRepriseCode;
        }

        #endregion

        #region Ctor

        public CritereDeltaConditionsTesterTypeEngagementReprise()
            : base("28")
        {
        }

        #endregion
    }
}
