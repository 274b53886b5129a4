/*
 * Range tester on MontantApportTTC, registered as a singleton ICritereDeltaConditionsTester and
 * built with criterion code "13".
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(ICritereDeltaConditionsTester))]
    public class CritereDeltaConditionsTesterMontantApportTTC : CritereDeltaConditionsTesterRangeBase
    {
        #region Properties

        /// <summary>
        /// The field is already a double?, so it is passed through unchanged; a null amount makes
        /// the condition fail.
        /// </summary>
        protected override double? GetCodeValeurFromContext(CritereDeltaConditionsTestContext context)
        {
            return context.MontantApportTTC;
        }
        #endregion

        #region Ctor

        public CritereDeltaConditionsTesterMontantApportTTC()
            : base("13")
        {
        }

        #endregion
    }
}
