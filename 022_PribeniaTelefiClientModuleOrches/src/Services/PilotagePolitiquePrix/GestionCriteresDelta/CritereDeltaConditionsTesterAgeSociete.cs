/*
 * Range tester on AgeSociete, registered as a singleton ICritereDeltaConditionsTester; the range
 * base decides whether the value lies within a condition's bounds.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(ICritereDeltaConditionsTester))]
    public class CritereDeltaConditionsTesterAgeSociete : CritereDeltaConditionsTesterRangeBase
    {
        #region Properties

        /// <summary>
        /// A null AgeSociete makes EstApplicable return false before the bounds are consulted.
        /// </summary>
        protected override double? GetCodeValeurFromContext(CritereDeltaConditionsTestContext context)
        {
            return context.AgeSociete;
        }

        #endregion

        #region Ctor

        public CritereDeltaConditionsTesterAgeSociete()
            : base("26")
        {
        }

        #endregion
    }
}
