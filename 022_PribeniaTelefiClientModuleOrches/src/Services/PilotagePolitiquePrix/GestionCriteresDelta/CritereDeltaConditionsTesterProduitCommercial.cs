/*
 * Pairs the fixed code "29", handed to the base constructor, with the commercial product code read
 * from the test context through the GetCodeValeurFromContext override.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Concrete, typeof(ICritereDeltaConditionsTester))]
    public class CritereDeltaConditionsTesterProduitCommercial : CritereDeltaConditionsTesterCodeValeurBase
    {
        public CritereDeltaConditionsTesterProduitCommercial() : base("29")
        {
        }

        protected override string GetCodeValeurFromContext(CritereDeltaConditionsTestContext context)
        {
            // Returned as is, so a null or empty code reaches the base class unchanged.
            return context.ProduitCommercialCode;
        }
    }
}
