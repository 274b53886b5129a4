using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;


namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	/// <summary>
	/// Implémente IMotifQSDataLoader.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Global, ComponentServiceType.Singleton, typeof(IMotifQSDataLoader))]
	public class MotifQSDataLoader : RefObjectDataLoaderAdapter<String, String, IMotifQS, MotifQS>, IMotifQSDataLoader
	{
		/// <summary>
		/// Service métier Tiers.
		/// </summary>
		private readonly Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services.IServiceMetierTelefi ServiceMetierTelefi;


		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="serviceMetierTelefi">Service métier.</param>
		public MotifQSDataLoader(IServiceMetierTelefi serviceMetierTelefi)
			: base(c => c.Libelle)
		{
			// The loader is registered as a global singleton, so a missing service would otherwise
			// only fail later, on the first load; failing here surfaces it when the container is
			// built.
			if (serviceMetierTelefi == null)
			{
				throw new ArgumentNullException("serviceMetierTelefi");
			}

			this.ServiceMetierTelefi = serviceMetierTelefi;
		}

		/// <summary>
		/// Créé l'élément avec les données.
		/// </summary>
		/// <param name="dataToAdapt">donnée qui va être adaptée.</param>
		/// <param name="indexOfDataToAdapt">index de la donnée qui va être adaptée.</param>
		/// <returns>élément du référentiel.</returns>
		protected override IMotifQS CreateRefObject(MotifQS dataToAdapt, int indexOfDataToAdapt)
		{
			// The service item supplies only its code, so code, value and string code all take it;
			// the load position becomes the display order, so the service's return order decides
			// the order shown.
			return new MotifQSLocal(dataToAdapt.Code, dataToAdapt.Code, dataToAdapt.Code, indexOfDataToAdapt, true);
		}

		/// <summary>
		/// Retourne la liste des métadatas de localisation.
		/// </summary>
		/// <returns>liste des métadatas de localisation.</returns>
		protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
		{
			// No property is marked for localization, so labels stay as the service returns them
			// for the requested culture.
			yield break;
		}

		/// <summary>
		/// Récupère les données depuis la source la plus appropriée.
		/// </summary>
		/// <param name="cultureInfo">Culture du référentiel</param>
		/// <returns>données du référentiel.</returns>
		protected override IEnumerable<MotifQS> LoadDatasToAdapt(System.Globalization.CultureInfo cultureInfo)
		{
			// The culture is passed through, so each culture gets its own list from the service;
			// any failure of the call propagates to the caller.
			return ServiceMetierTelefi.ReferentielGetAllMotifQS(cultureInfo);
		}
	}
}
