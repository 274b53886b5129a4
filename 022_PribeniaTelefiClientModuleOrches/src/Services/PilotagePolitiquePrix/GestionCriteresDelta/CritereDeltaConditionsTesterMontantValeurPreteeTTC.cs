/*
 * Range tester on MontantValeurPreteeTTC, registered as a singleton ICritereDeltaConditionsTester;
 * a condition applies when that amount lies within the condition's bounds.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(ICritereDeltaConditionsTester))]
    public class CritereDeltaConditionsTesterMontantValeurPreteeTTC : CritereDeltaConditionsTesterRangeBase
    {
        #region Properties

        /// <summary>
        /// The field is a non-nullable double that converts implicitly to double?, so a value is
        /// always present and the bounds alone decide.
        /// </summary>
        protected override double? GetCodeValeurFromContext(CritereDeltaConditionsTestContext context)
        {
            return context.MontantValeurPreteeTTC;
        }

        #endregion

        #region Ctor

        public CritereDeltaConditionsTesterMontantValeurPreteeTTC()
            : base("10")
        {
        }

        #endregion
    }
}
