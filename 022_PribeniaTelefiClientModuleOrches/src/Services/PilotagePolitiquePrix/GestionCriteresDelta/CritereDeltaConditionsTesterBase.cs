/*
 * Root of the delta criterion testers: it keeps the criterion type code given at construction and
 * leaves the decision in EstApplicable to subclasses. The range and code-value bases seal that
 * decision, so a concrete tester only chooses which context value is tested.
 */
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    public abstract class CritereDeltaConditionsTesterBase : ICritereDeltaConditionsTester
    {
        #region Attributes

        /// <summary>
        /// Code du type de critère de delta.
        /// </summary>
        private readonly string _typeCritereDeltaCode;

        #endregion

        #region Properties

        /// <summary>
        /// Code du type de critère de delta.
        /// </summary>
        public string TypeCritereDeltaCode
        {
            get
            {
                return this._typeCritereDeltaCode;
            }
        }

        #endregion

        #region Ctor

        /// <summary>
        /// Concrete testers pass a literal code here; it is stored once and is then readable only
        /// through TypeCritereDeltaCode.
        /// </summary>
        protected CritereDeltaConditionsTesterBase(string typeCritereDeltaCode)
        {
            this._typeCritereDeltaCode = typeCritereDeltaCode;
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Returns whether the condition holds for the context's values.
        /// </summary>
        public abstract bool EstApplicable(CritereDeltaConditions condition, CritereDeltaConditionsTestContext context);

        #endregion
    }
}
