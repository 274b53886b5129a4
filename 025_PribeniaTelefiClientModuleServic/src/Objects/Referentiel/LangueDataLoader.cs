/*
 * Turns the language code and label pairs fetched from the business service into LangueLocal
 * items. The base adapter drives the flow by calling LoadDatasToAdapt for a culture and then
 * CreateRefObject for each fetched item with its position; its constructor receives a selector
 * reading each item's Libelle.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel
{
	/// <summary>
	/// Provide the list of <see cref="ILangue"/> to create.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Interface, typeof(Interfaces.Modules.ServicesMetier.Objects.Referentiel.ILangueDataLoader))]
	public class LangueDataLoader : RefObjectDataLoaderAdapter<string, string, ILangue, CodeLibelle>, ILangueDataLoader
    {
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        public LangueDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(p => p.Libelle)
        {
            // A null service is rejected at construction, so the failure shows up when the loader
            // is built instead of at the first load.
            if (serviceMetierTelefi == null) throw new ArgumentNullException("serviceMetierTelefi");

            ServiceMetierTelefi = serviceMetierTelefi;
        }


		protected override ILangue CreateRefObject(CodeLibelle dataToAdapt, int indexOfDataToAdapt)
		{
			// The source Code fills code, value and string code alike, the item's position becomes
			// its sort order, and every language is created active.
			return new LangueLocal(dataToAdapt.Code, dataToAdapt.Code, dataToAdapt.Code, indexOfDataToAdapt, true);
		}

		protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
		{
			// No localized property metadata is declared, so the sequence is empty.
			yield break; 
		}

        protected override IEnumerable<CodeLibelle> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
          return ServiceMetierTelefi.ReferentielGetAllLangue(cultureInfo);
        }
    }
}
