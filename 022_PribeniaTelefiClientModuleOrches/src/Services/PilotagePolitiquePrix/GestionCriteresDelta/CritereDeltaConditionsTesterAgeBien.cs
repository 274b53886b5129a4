/*
 * Range tester on the age of the asset: a condition applies when the context's AgeBien lies within
 * the condition's bounds. It is registered as a singleton ICritereDeltaConditionsTester.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(ICritereDeltaConditionsTester))]
    public class CritereDeltaConditionsTesterAgeBien : CritereDeltaConditionsTesterRangeBase
    {
        #region Properties

        /// <summary>
        /// The int widens to double?, and since AgeBien cannot be null, only the bounds decide the
        /// result.
        /// </summary>
        protected override double? GetCodeValeurFromContext(CritereDeltaConditionsTestContext context)
        {
            return context.AgeBien;
        }

        #endregion

        #region Ctor

        public CritereDeltaConditionsTesterAgeBien()
            : base("4")
        {
        }

        #endregion
    }
}
