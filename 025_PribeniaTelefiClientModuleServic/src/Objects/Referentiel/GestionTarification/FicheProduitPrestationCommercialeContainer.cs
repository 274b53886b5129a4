/*
 * Resolves the product-sheet URL for a commercial service, given a management company, market,
 * vehicle state and brand. Results are cached in memory for the life of this module singleton. The
 * cache is a two-level dictionary: the commercial service code selects an inner dictionary, and
 * that inner dictionary is keyed by a text built from the other four codes. For a combination not
 * yet cached, the URL is fetched through the data loader and wrapped in a local reference object.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	[InversionOfControlComponent(ComponentLifeCycle.ModuleSingleton, typeof(IFicheProduitPrestationCommercialeContainer))]
	public class FicheProduitPrestationCommercialeContainer : IFicheProduitPrestationCommercialeContainer
	{
		private readonly IFicheProduitPrestationCommercialeDataLoader DataLoader;
		private readonly Dictionary<string, Dictionary<string, IFicheProduitPrestationCommerciale>> Cache = new Dictionary<string, Dictionary<string, IFicheProduitPrestationCommerciale>>();

		public FicheProduitPrestationCommercialeContainer(IFicheProduitPrestationCommercialeDataLoader dataLoader)
		{
			if (dataLoader == null)
				throw new ArgumentNullException("dataLoader");
			DataLoader = dataLoader;
		}

		public IFicheProduitPrestationCommerciale Get(Utilisateur utilisateur, string prestationCommercialeCode, string societeGestionCode, IMarche marche, IEtatVehicule etatVehicule, IMarque marque)
		{
			// A null market, vehicle state or brand becomes an empty code. The same empty string
			// is also sent to the loader.
			var marcheCode = marche != null ? marche.Code : string.Empty;
			var etatVehiculeCode = etatVehicule != null ? etatVehicule.Code : string.Empty;
			var marqueCode = marque != null ? marque.Code : string.Empty;

			// A null code is written as <null>, so it yields a different key from an absent
			// object. For example, a null market with state N and a brand whose Code is null gives
			// SocieteGestion:'S1' > Marche:'' > EtatVehicule:'N' > MarqueCode:'<null>'.
			var cacheKey = string.Format("SocieteGestion:'{0}' > Marche:'{1}' > EtatVehicule:'{2}' > MarqueCode:'{3}'",
							   societeGestionCode ?? "<null>",
							   marcheCode ?? "<null>",
							   etatVehiculeCode ?? "<null>",
							   marqueCode ?? "<null>");

			// The user is not part of either key. Two callers passing the same codes therefore
			// share one cached entry.
			return Cache.GetOrAdd(prestationCommercialeCode, (m) => new Dictionary<string, IFicheProduitPrestationCommerciale>()).GetOrAdd(cacheKey, (m) =>
				{
					var url = DataLoader.ReferentielGetUrlFicheProduitPrestationCommerciale(utilisateur, prestationCommercialeCode, societeGestionCode, marcheCode, etatVehiculeCode, marqueCode);
					// The composite key serves as code, value and string code, with order 1 and
					// active set.
					return new FicheProduitPrestationCommercialeLocal(cacheKey, cacheKey, cacheKey, 1, true, societeGestionCode, marcheCode, etatVehiculeCode, marqueCode, url);
				});
		}
	}
}
