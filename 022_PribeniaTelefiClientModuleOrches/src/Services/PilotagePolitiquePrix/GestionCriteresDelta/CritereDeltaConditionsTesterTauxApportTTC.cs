/*
 * Range tester on TauxApportTTC: a condition applies when the context's rate is present and lies
 * within the condition's BorneMini and BorneMaxi.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(ICritereDeltaConditionsTester))]
    public class CritereDeltaConditionsTesterTauxApportTTC : CritereDeltaConditionsTesterRangeBase
    {
        #region Properties

        /// <summary>
        /// Returned unchanged as a double?; a null rate makes EstApplicable return false.
        /// </summary>
        protected override double? GetCodeValeurFromContext(CritereDeltaConditionsTestContext context)
        {
            return context.TauxApportTTC;
        }
        #endregion

        #region Ctor

        public CritereDeltaConditionsTesterTauxApportTTC()
            : base("12")
        {
        }

        #endregion
    }
}
