/*
 * Fetches countries from the business service for a culture and adapts each one into a PaysLocal.
 * The base adapter calls LoadDatasToAdapt and then CreateRefObject for each item with its
 * position; its constructor receives a selector reading each item's Libelle.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo.Localisation;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel
{
	/// <summary>
	/// Provide the list of <see cref="IPays"/> to create.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Interface, typeof(Interfaces.Modules.ServicesMetier.Objects.Referentiel.IPaysDataLoader))]
	public class PaysDataLoader : RefObjectDataLoaderAdapter<string, string, IPays, Pays>, IPaysDataLoader
	{
		private readonly IServiceMetierTelefi ServiceMetierTelefi;

		public PaysDataLoader(IServiceMetierTelefi serviceMetierTelefi) : base(p => p.Libelle)
		{
			// A null service is rejected at construction instead of failing at the first load.
			if (serviceMetierTelefi == null) throw new ArgumentNullException("serviceMetierTelefi");

			ServiceMetierTelefi = serviceMetierTelefi;
		}

		/// <summary>
		/// Create a new <see cref="IPays"/>.
		/// </summary>
		/// <param name="dataToAdapt"></param>
		/// <param name="indexOfDataToAdapt"></param>
		/// <returns></returns>
		protected override IPays CreateRefObject(Pays dataToAdapt, int indexOfDataToAdapt)
		{
			// The INSEE code becomes code, value and string code, so PaysContainer's lookups by
			// code and by string code work on it. The source Code is stored as the ISO code, every
			// country is active, and each one is ordered by its position in the service result.
			return new PaysLocal(dataToAdapt.CodeInsee, dataToAdapt.CodeInsee, dataToAdapt.CodeInsee, indexOfDataToAdapt, true, dataToAdapt.Code);
		}

		protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
		{
			yield break;
		}

		protected override IEnumerable<Pays> LoadDatasToAdapt(CultureInfo cultureInfo)
		{
			return ServiceMetierTelefi.ReferentielGetAllPays(cultureInfo);
		}
	}
}
