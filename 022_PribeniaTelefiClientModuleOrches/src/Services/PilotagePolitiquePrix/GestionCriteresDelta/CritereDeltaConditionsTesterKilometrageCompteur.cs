/*
 * Range tester on KilometrageCompteur: a condition applies when the context's counter reading lies
 * within the condition's bounds. It is registered as a singleton ICritereDeltaConditionsTester.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(ICritereDeltaConditionsTester))]
    public class CritereDeltaConditionsTesterKilometrageCompteur : CritereDeltaConditionsTesterRangeBase
    {
        #region Properties

        /// <summary>
        /// KilometrageCompteur is a non-nullable int, so HasValue is always true and only the range
        /// decides.
        /// </summary>
        protected override double? GetCodeValeurFromContext(CritereDeltaConditionsTestContext context)
        {
            return context.KilometrageCompteur;
        }

        #endregion

        #region Ctor

        public CritereDeltaConditionsTesterKilometrageCompteur()
            : base("24")
        {
        }

        #endregion
    }
}
