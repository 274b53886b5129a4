/*
 * Resolves a product-sheet URL by forwarding the commercial service code, the user and four string
 * codes to the business service's case-assembly call. It is registered as a module singleton
 * behind IFicheProduitPrestationCommercialeDataLoader.
 */
using System;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	[InversionOfControlComponent(ComponentLifeCycle.ModuleSingleton, typeof(IFicheProduitPrestationCommercialeDataLoader))]
	public class FicheProduitPrestationCommercialeDataLoader : IFicheProduitPrestationCommercialeDataLoader
	{
		private readonly IServiceMetierTelefi ServiceMetierTelefi;

		public FicheProduitPrestationCommercialeDataLoader(IServiceMetierTelefi serviceMetierTelefi)
		{
			if (serviceMetierTelefi == null)
				throw new ArgumentNullException("serviceMetierTelefi");
			ServiceMetierTelefi = serviceMetierTelefi;
		}

		public string ReferentielGetUrlFicheProduitPrestationCommerciale(Utilisateur utilisateur, string prestationCommercialeCode, string societeGestionCode, string marcheCode, string etatVehiculeCode, string marqueCode)
		{
			// The arguments are passed through unchanged, so empty or null codes reach the service
			// as they were given.
			return ServiceMetierTelefi.MontageDossierGetUrlFicheProduitPrestationCommerciale(utilisateur, prestationCommercialeCode, societeGestionCode, marcheCode, etatVehiculeCode, marqueCode);
		}
	}
}
