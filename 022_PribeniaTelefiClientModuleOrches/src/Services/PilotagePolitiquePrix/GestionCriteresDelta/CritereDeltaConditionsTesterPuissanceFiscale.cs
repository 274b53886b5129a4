/*
 * Range tester on PuissanceFiscale, registered as a singleton ICritereDeltaConditionsTester; a
 * condition applies when the value lies within the condition's bounds.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(ICritereDeltaConditionsTester))]
    public class CritereDeltaConditionsTesterPuissanceFiscale : CritereDeltaConditionsTesterRangeBase
    {
        #region Properties

        /// <summary>
        /// The int? becomes a double?; a null value fails the condition before any range check.
        /// </summary>
        protected override double? GetCodeValeurFromContext(CritereDeltaConditionsTestContext context)
        {
            return context.PuissanceFiscale;
        }

        #endregion

        #region Ctor

        public CritereDeltaConditionsTesterPuissanceFiscale()
            : base("19")
        {
        }

        #endregion
    }
}
