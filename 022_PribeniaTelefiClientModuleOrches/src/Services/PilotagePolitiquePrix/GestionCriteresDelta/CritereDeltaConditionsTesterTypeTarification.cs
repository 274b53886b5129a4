/*
 * Pairs the fixed code "2", handed to the base constructor, with the pricing-type code read from
 * the test context through the GetCodeValeurFromContext override.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Concrete, typeof(ICritereDeltaConditionsTester))]
    public class CritereDeltaConditionsTesterTypeTarification : CritereDeltaConditionsTesterCodeValeurBase
    {
        public CritereDeltaConditionsTesterTypeTarification() : base("2")
        {
        }

        protected override string GetCodeValeurFromContext(CritereDeltaConditionsTestContext context)
        {
            // Returned as is, so a null or empty code reaches the base class unchanged.
            return context.TypeTarificationCode;
        }
    }
}
