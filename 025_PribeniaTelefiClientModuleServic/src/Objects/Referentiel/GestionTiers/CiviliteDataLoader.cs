/*
 * Builds CiviliteLocal entries from the Civilite records that the business service returns for a
 * culture. The adapter base receives LoadDatasToAdapt as the data source, CreateRefObject as the
 * per-record conversion, and GetLocalizedPropertyMetadatas for extra localized fields.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Collections.Generic;

using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.All, typeof(ICiviliteDataLoader))]
	public class CiviliteDataLoader : RefObjectDataLoaderAdapter<string, string, ICivilite, Civilite>, ICiviliteDataLoader
	{
		private readonly IServiceMetierTelefi ServiceMetierTelefi;

		public CiviliteDataLoader(IServiceMetierTelefi serviceMetierTelefi)
			: base(c => c.Libelle)
		{
			if (serviceMetierTelefi == null)
				throw new ArgumentNullException("serviceMetierTelefi");

			ServiceMetierTelefi = serviceMetierTelefi;
		}

		protected override ICivilite CreateRefObject(Civilite dataToAdapt, int indexOfDataToAdapt)
		{
			// The service Code fills code, value and string code alike, so the container's fixed
			// codes such as MME must equal the service Code. The record index becomes the order,
			// and each entry is created active.
			return new CiviliteLocal(dataToAdapt.Code, dataToAdapt.Code, dataToAdapt.Code, indexOfDataToAdapt, true);
		}

		protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
		{
			// Declares LibelleCourt as a string localized property with each record's Code as its
			// key; CiviliteLocal.LibelleCourt reads it back.
			yield return new LocalizedPropertyMetadataFromObject(c => c.LibelleCourt, typeof(string), c => c.Code);
		}

		protected override IEnumerable<Civilite> LoadDatasToAdapt(CultureInfo cultureInfo)
		{
			return ServiceMetierTelefi.ReferentielGetAllCivilite(cultureInfo);
		}
	}
}
