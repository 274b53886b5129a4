/*
 * Moves any financial-engine errors and warnings on a request's validation metadata into its
 * general error and warning lists, so later validation handling sees them alongside other
 * business-rule failures.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier
{
    [InversionOfControlComponent(ComponentLifeCycle.Creation, ComponentServiceType.Instance, typeof(IRegleMetier))]
	public sealed class ExceptionMoteurFinancierRegleMetier : IRegleMetier
	{
        public void Verifie(IDemande demande)
        {
			// The two checks are independent, so a request with both errors and warnings gets both
			// lists copied.
			if (demande.MetaDonneesValidation.ContientErreurMoteurFinancier)
			{
				demande.MetaDonneesValidation.CopieErreursMoteurFiancierVersErreurs();
			}
			if (demande.MetaDonneesValidation.ContientAvertissementMoteurFinancier)
			{
				demande.MetaDonneesValidation.CopieAvertissementsMoteurFinancierVersAvertissements();
			}
        }
    }
}
