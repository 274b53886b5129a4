/*
 * Range tester on TauxCO2, registered as a singleton ICritereDeltaConditionsTester and built with
 * criterion code "23".
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(ICritereDeltaConditionsTester))]
    public class CritereDeltaConditionsTesterTauxCO2 :CritereDeltaConditionsTesterRangeBase
    {
        #region Properties

        /// <summary>
        /// The int? converts to double?; a missing value never matches, whatever the bounds.
        /// </summary>
        protected override double? GetCodeValeurFromContext(CritereDeltaConditionsTestContext context)
        {
            return context.TauxCO2;
        }

        #endregion

        #region Ctor

        public CritereDeltaConditionsTesterTauxCO2()
            : base("23")
        {
        }

        #endregion
    }
}
