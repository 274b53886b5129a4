/*
 * Range tester on MontantPrixAchatHT: a condition applies when the context's amount is present and
 * lies within the condition's bounds.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(ICritereDeltaConditionsTester))]
    public class CritereDeltaConditionsTesterMontantPrixAchatHT : CritereDeltaConditionsTesterRangeBase
    {
        #region Properties

        /// <summary>
        /// The field is returned unchanged as a double?; when it is null, EstApplicable returns
        /// false without consulting the range.
        /// </summary>
        protected override double? GetCodeValeurFromContext(CritereDeltaConditionsTestContext context)
        {
            return context.MontantPrixAchatHT;
        }

        #endregion

        #region Ctor

        public CritereDeltaConditionsTesterMontantPrixAchatHT()
            : base("9")
        {
        }

        #endregion
    }
}
