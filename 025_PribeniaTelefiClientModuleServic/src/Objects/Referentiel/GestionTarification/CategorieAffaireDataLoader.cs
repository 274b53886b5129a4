/*
 * Loads business categories for a culture from the business service and adapts each record into a
 * local reference object, using the record's position in the loaded sequence as its order. The
 * class is registered as a module-wide singleton behind ICategorieAffaireDataLoader. The base
 * adapter is handed a selector on LibelleCategorie.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Bo.ReseauCommercial;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	[InversionOfControlComponent(ComponentLifeCycle.ModuleSingleton, typeof(ICategorieAffaireDataLoader))]
	public class CategorieAffaireDataLoader : RefObjectDataLoaderAdapter<string, string, ICategorieAffaire, CategorieAffaire>, ICategorieAffaireDataLoader
	{
		private readonly IServiceMetierTelefi ServiceMetierTelefi;

		public CategorieAffaireDataLoader(IServiceMetierTelefi serviceMetierTelefi)
			: base(c => c.LibelleCategorie)
		{
			if (serviceMetierTelefi == null)
				throw new ArgumentNullException("serviceMetierTelefi");
			ServiceMetierTelefi = serviceMetierTelefi;
		}

		protected override ICategorieAffaire CreateRefObject(CategorieAffaire dataToAdapt, int indexOfDataToAdapt)
		{
			// Identifiant, as a string, is both the code and the string code, Categorie is the
			// value, and every entry is active. A missing AgeMaxi becomes 999 and a missing
			// AgeMini becomes 0, so a record with AgeMini null and AgeMaxi 5 gets the range 0 to
			// 5. ProduitFinancement is dereferenced here, so the loaded record must carry one.
			return new CategorieAffaireLocal(dataToAdapt.Identifiant.ToString(), dataToAdapt.Categorie, dataToAdapt.Identifiant.ToString(), indexOfDataToAdapt, true, dataToAdapt.CodeMarche, dataToAdapt.CodeSocieteGestion, dataToAdapt.AgeMaxi.HasValue ? dataToAdapt.AgeMaxi : 999, dataToAdapt.AgeMini.HasValue ? dataToAdapt.AgeMini : 0, dataToAdapt.CodeUsageBien, dataToAdapt.ProduitFinancement.IdProduitFinancement);
		}

		protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
		{
			// No property of a category is localized, so an empty sequence is returned.
			yield break;
		}

		protected override IEnumerable<CategorieAffaire> LoadDatasToAdapt(CultureInfo cultureInfo)
		{
			// The whole list is fetched again for each culture the base asks for.
			return ServiceMetierTelefi.ReferentielGetAllCategorieAffaire(cultureInfo);
		}
	}
}
