/*
 * Builds VilleRCSLocal entries from the VilleRCS records that the business service returns for a
 * culture. It follows the same adapter pattern as CiviliteDataLoader but does not override
 * GetLocalizedPropertyMetadatas.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

using Pribenia.Telefi.Bo.Localisation;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.All, typeof(IVilleRCSDataLoader))]
	public class VilleRCSDataLoader : RefObjectDataLoaderAdapter<string, string, IVilleRCS, VilleRCS>, IVilleRCSDataLoader
	{
		private readonly IServiceMetierTelefi ServiceMetierTelefi;

		public VilleRCSDataLoader(IServiceMetierTelefi serviceMetierTelefi)
			: base(p => p.Libelle)
		{
			if (serviceMetierTelefi == null)
				throw new ArgumentNullException("serviceMetierTelefi");

			ServiceMetierTelefi = serviceMetierTelefi;
		}

		protected override IVilleRCS CreateRefObject(VilleRCS dataToAdapt, int indexOfDataToAdapt)
		{
			// The service Code fills code, value and string code. The record index becomes the
			// order, and the entry is always created active.
			return new VilleRCSLocal(dataToAdapt.Code, dataToAdapt.Code, dataToAdapt.Code, indexOfDataToAdapt, true);
		}

		protected override IEnumerable<VilleRCS> LoadDatasToAdapt(CultureInfo cultureInfo)
		{
			return ServiceMetierTelefi.ReferentielGetAllVilleRCS(cultureInfo);
		}
	}
}
