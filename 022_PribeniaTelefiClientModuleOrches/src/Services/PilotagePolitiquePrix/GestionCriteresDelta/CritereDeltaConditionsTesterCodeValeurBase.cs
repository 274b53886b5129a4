/*
 * Base for testers that match a text code: EstApplicable takes the subclass's code from the
 * context and compares it with the condition's CodeValeur.
 */
using Pribenia.Telefi.Bo.PolPrix;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    public abstract class CritereDeltaConditionsTesterCodeValeurBase : CritereDeltaConditionsTesterBase
    {
        #region Méthodes protégées

        protected CritereDeltaConditionsTesterCodeValeurBase(string typeCritereDeltaCode)
            : base(typeCritereDeltaCode)
        {
        }

        protected abstract string GetCodeValeurFromContext(CritereDeltaConditionsTestContext context);

        #endregion

        #region Méthodes publiques

        public sealed override bool EstApplicable(CritereDeltaConditions condition, CritereDeltaConditionsTestContext context)
        {
            var codeValeur = GetCodeValeurFromContext(context);
            // string.Compare is case-sensitive under the current culture, so "EL" against "el" is
            // no match. Two nulls compare equal and match, while null against any string does not.
            return string.Compare(condition.CodeValeur, codeValeur) == 0;
        }

        #endregion
    }
}
