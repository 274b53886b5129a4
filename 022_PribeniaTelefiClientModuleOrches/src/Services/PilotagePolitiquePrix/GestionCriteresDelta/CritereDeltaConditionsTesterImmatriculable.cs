/*
 * Code tester on Immatriculable: a condition applies when its CodeValeur equals the context's
 * Immatriculable text, as compared by the code-value base.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(ICritereDeltaConditionsTester))]
    public class CritereDeltaConditionsTesterImmatriculable : CritereDeltaConditionsTesterCodeValeurBase
    {
        #region Properties

        /// <summary>
        /// The field is a string, so it is matched as text; a differing case or a null gives no
        /// match unless the condition holds the same value.
        /// </summary>
        protected override string GetCodeValeurFromContext(CritereDeltaConditionsTestContext context)
        {
            return context.Immatriculable;
        }
        #endregion

        #region Ctor

        public CritereDeltaConditionsTesterImmatriculable()
            : base("22")
        {
        }

        #endregion
    }
}
