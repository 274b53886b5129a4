/*
 * Adapts BIC business objects from the business service into BICLocal reference objects. Bulk
 * loading for the base adapter goes through LoadDatasToAdapt. Get and GetFromCodeBanque each fetch
 * one BIC and convert it through the same CreateRefObject path. No localized properties are
 * declared.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTransfertDossier
{
	/// <summary>
	/// Registers the class as the implementation resolved for IBICDataLoader.
	/// </summary>
	[InversionOfControlComponent(typeof(IBICDataLoader))]
	public class BICDataLoader : RefObjectDataLoaderAdapter<string, string, IBIC, BIC>, IBICDataLoader
	{
		private readonly IServiceMetierTelefi ServiceMetierTelefi;

		/// <inheritdoc />
		public BICDataLoader(IServiceMetierTelefi serviceMetierTelefi)
			: base(c => c.LibelleBanque)
		{
			// A null service fails here, at construction, rather than at the first lookup.
			if (null == serviceMetierTelefi)
				throw new ArgumentNullException(nameof(serviceMetierTelefi));

			ServiceMetierTelefi = serviceMetierTelefi;
		}

		/// <inheritdoc />
		public IBIC Get(string code)
		{
			var toReturn = ServiceMetierTelefi.ReferentielFindBIC(code);

			if (null == toReturn)
				return null;

			// A single lookup has no position in a list, so it is given order 0.
			return CreateAndInitializeRefObject(toReturn, 0);
		}

		/// <inheritdoc />
		public IBIC GetFromCodeBanque(string code)
		{
			var toReturn = ServiceMetierTelefi.ReferentielFindBicFromCodeBanque(code);

			if (null == toReturn)
				return null;

			return CreateAndInitializeRefObject(toReturn, 0);
		}

		/// <inheritdoc />
		protected override IBIC CreateRefObject(BIC dataToAdapt, int indexOfDataToAdapt)
			=> new BICLocal(dataToAdapt.CodeBIC, dataToAdapt.CodeBIC, dataToAdapt.CodeBIC, indexOfDataToAdapt, true, dataToAdapt.EstBanqueCourante,dataToAdapt.EstFictif);
		/// <summary>
		/// Yields an empty sequence: no property of a BIC gets localized metadata.
		/// </summary>
		protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
		{
			yield break;
		}

		/// <inheritdoc />
		protected override IEnumerable<BIC> LoadDatasToAdapt(CultureInfo cultureInfo)
			=> ServiceMetierTelefi.ReferentielGetAllBanquesCourantes(cultureInfo);
	}
}
