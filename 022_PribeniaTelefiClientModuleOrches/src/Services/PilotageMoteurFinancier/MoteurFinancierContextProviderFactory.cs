/*
 * Builds an IMoteurFinancierContextProvider for a demande, passing the demande together with the
 * tariff engine data read from its metadata manipulator. The factory keeps no state, so the single
 * registered instance can serve every call.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Common;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier
{
	/// <summary>
	/// IMoteurFinancierContextProviderFactory
	/// </summary>
	[InversionOfControlComponent(lifeCycle: ComponentLifeCycle.Singleton)]
	public class MoteurFinancierContextProviderFactory : IMoteurFinancierContextProviderFactory
	{
		#region IMoteurFinancierContextProviderFactory

		/// <summary>
		/// Créer une instance de l'objet.
		/// </summary>
		/// <param name="demande">Le dossier financement.</param>
		/// <returns>L'objet créé.</returns>
		public IMoteurFinancierContextProvider Create(IDemande demande)
		{
			// A null demande yields a null provider rather than an exception, so callers must
			// check the result.
			if (demande == null)
			{
				return null;
			}
			var tl3Tarification = demande.GetMetaDonneesManipulateur().MoteurFinancierTarification;
			return new MoteurFinancierContextProvider(demande, tl3Tarification);
		}

		#endregion
	}
}
