/*
 * Base for testers that check a number against bounds: EstApplicable builds a Range from the
 * condition's BorneMini and BorneMaxi and asks it whether the subclass's context value lies
 * inside.
 */
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.Common;
using System;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    public abstract class CritereDeltaConditionsTesterRangeBase : CritereDeltaConditionsTesterBase
    {
        #region Méthodes protégées

        protected CritereDeltaConditionsTesterRangeBase(string typeCritereDeltaCode)
            : base(typeCritereDeltaCode)
        {
        }

        protected abstract double? GetCodeValeurFromContext(CritereDeltaConditionsTestContext context);

        #endregion

        #region Méthodes publiques

        public sealed override bool EstApplicable(CritereDeltaConditions condition, CritereDeltaConditionsTestContext context)
        {
            var range = new Range<double>(condition.BorneMini, condition.BorneMaxi);
            var valeur = GetCodeValeurFromContext(context);
            // The && short-circuits, so a null value returns false without calling IsInRange. For
            // example, a context whose Cylindree is null never matches, whatever the bounds.
            return valeur.HasValue && range.IsInRange(valeur);
        }

        #endregion
    }
}
