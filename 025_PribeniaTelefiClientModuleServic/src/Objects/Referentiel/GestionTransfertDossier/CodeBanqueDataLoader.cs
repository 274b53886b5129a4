/*
 * Adapts bank-code business objects from the business service into CodeBanqueLocal reference
 * objects. LoadDatasToAdapt supplies the full list for the requested culture. CreateRefObject
 * builds each entry from its Code, taking its order from the index within that list. Every entry
 * is created active, and no localized properties are declared.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using ICodeBanque = Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier.ICodeBanque;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTransfertDossier
{
	/// <summary>
	/// Registers the class as the implementation resolved for ICodeBanqueDataLoader.
	/// </summary>
	[InversionOfControlComponent(typeof(ICodeBanqueDataLoader))]
	public class CodeBanqueDataLoader : RefObjectDataLoaderAdapter<string, string, ICodeBanque, Bo.Tiers.CodeBanque>, ICodeBanqueDataLoader
	{
		private readonly IServiceMetierTelefi ServiceMetierTelefi;

		/// <summary>
		/// Passes the base adapter a selector that reads Libelle from each bank-code business
		/// object.
		/// </summary>
		public CodeBanqueDataLoader(IServiceMetierTelefi serviceMetierTelefi)
			: base(c => c.Libelle)
		{
			// Rejects a null service at construction so later loads cannot meet a null reference.
			if (null == serviceMetierTelefi)
				throw new ArgumentNullException(nameof(serviceMetierTelefi));
			ServiceMetierTelefi = serviceMetierTelefi;
		}

		/// <summary>
		/// Code fills the code, value and string code alike; for example, the third item in the
		/// loaded list gets order 2.
		/// </summary>
		protected override ICodeBanque CreateRefObject(Bo.Tiers.CodeBanque dataToAdapt, int indexOfDataToAdapt)
			=> new CodeBanqueLocal(dataToAdapt.Code, dataToAdapt.Code, dataToAdapt.Code, indexOfDataToAdapt, true);

		/// <summary>
		/// Yields nothing, so no bank-code property is localized.
		/// </summary>
		protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
		{
			yield break;
		}

		/// <summary>
		/// The culture is passed straight to the service, which returns the bank codes for that
		/// culture.
		/// </summary>
		protected override IEnumerable<Bo.Tiers.CodeBanque> LoadDatasToAdapt(CultureInfo cultureInfo)
			=> ServiceMetierTelefi.ReferentielGetAllCodeBanque(cultureInfo);
	}
}
