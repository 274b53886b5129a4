/*
 * Range tester on Cylindree: a condition applies only when the context has a value and that value
 * falls within the condition's BorneMini and BorneMaxi.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(ICritereDeltaConditionsTester))]
    public class CritereDeltaConditionsTesterCylindree : CritereDeltaConditionsTesterRangeBase
    {
        #region Properties

        /// <summary>
        /// The int? is converted to double?; a missing value stays null and fails the condition.
        /// </summary>
        protected override double? GetCodeValeurFromContext(CritereDeltaConditionsTestContext context)
        {
            return context.Cylindree;
        }

        #endregion

        #region Ctor

        public CritereDeltaConditionsTesterCylindree()
            : base("7")
        {
        }

        #endregion
    }
}
