/*
 * Range tester on Duree, registered as a singleton ICritereDeltaConditionsTester and built with
 * criterion code "3".
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(ICritereDeltaConditionsTester))]
    public class CritereDeltaConditionsTesterDuree : CritereDeltaConditionsTesterRangeBase
    {
        #region Properties

        /// <summary>
        /// A null Duree yields no match. Otherwise the int widens to double before it is compared
        /// with the condition's bounds.
        /// </summary>
        protected override double? GetCodeValeurFromContext(CritereDeltaConditionsTestContext context)
        {
            return context.Duree;
        }

        #endregion

        #region Ctor

        public CritereDeltaConditionsTesterDuree()
            : base("3")
        {
        }

        #endregion
    }
}
