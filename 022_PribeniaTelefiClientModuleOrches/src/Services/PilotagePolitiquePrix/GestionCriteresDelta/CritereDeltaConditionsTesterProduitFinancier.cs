/*
 * Code tester on ProduitFinancierCode: a condition applies when its CodeValeur equals the
 * context's financial product code, compared by the code-value base.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(ICritereDeltaConditionsTester))]
    public class CritereDeltaConditionsTesterProduitFinancier : CritereDeltaConditionsTesterCodeValeurBase
    {
        #region Properties

        /// <summary>
        /// A null code here matches only a condition whose CodeValeur is also null.
        /// </summary>
        protected override string GetCodeValeurFromContext(CritereDeltaConditionsTestContext context)
        {
            return context.ProduitFinancierCode;
        }

        #endregion

        #region Ctor

        public CritereDeltaConditionsTesterProduitFinancier()
            : base("1")
        {
        }

        #endregion
    }
}
