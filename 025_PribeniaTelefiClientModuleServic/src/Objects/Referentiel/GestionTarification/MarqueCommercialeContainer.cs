/*
 * Holds the commercial brand reference list. A data loader and a refresher are handed to the base
 * container, which does the loading. On top of that, the class adds access to the entry coded
 * PRIBENIA and tests for whether a brand is that entry.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	[InversionOfControlComponent(ComponentLifeCycle.ModuleSingleton, typeof(IMarqueCommercialeContainer))]
	public class MarqueCommercialeContainer : RefObjectContainerBase<string, string, IMarqueCommerciale>, IMarqueCommercialeContainer
	{
		public MarqueCommercialeContainer(RefObjectContainerRefresher refresher, IMarqueCommercialeDataLoader dataLoader)
			: base(refresher, dataLoader)
		{
		}

		public IMarqueCommerciale PRIBENIA
		{
			// The lookup runs again on every access; this class keeps no copy of its own.
			get { return Get("PRIBENIA"); }
		}

		/// <summary>
		/// The default brand is always the one with code "PRIBENIA".
		/// </summary>
		public IMarqueCommerciale MarqueCommercialeParDefaut
		{
			get { return PRIBENIA; }
		}

		public Boolean EstPRIBENIA(IMarqueCommerciale marqueCommerciale)
		{
			// False when either side is null, including when the reference has no "PRIBENIA"
			// entry.
			return IsEqualsAndNotNull(PRIBENIA, marqueCommerciale);
		}

		public Boolean EstPRIBENIA(string marqueCommercialeCode)
		{
			// Goes through the object overload, so a code is judged by the same equality rule as a
			// brand object.
			return EstPRIBENIA(Get(marqueCommercialeCode));
		}
	}
}
