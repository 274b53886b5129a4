/*
 * Range tester on TauxRepriseTTC: a condition applies when the context's rate is present and falls
 * within the condition's bounds.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(ICritereDeltaConditionsTester))]
    public class CritereDeltaConditionsTesterTauxRepriseTTC : CritereDeltaConditionsTesterRangeBase
    {
        #region Properties

        /// <summary>
        /// Passed through as a double?; when it is null, the range is never consulted and the
        /// result is false.
        /// </summary>
        protected override double? GetCodeValeurFromContext(CritereDeltaConditionsTestContext context)
        {
            return context.TauxRepriseTTC;
        }

        #endregion

        #region Ctor

        public CritereDeltaConditionsTesterTauxRepriseTTC()
            : base("17")
        {
        }

        #endregion
    }
}
