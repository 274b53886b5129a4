/*
 * Serves BIC reference objects, keeping two dictionaries that remember loader results by BIC code
 * and by bank code. Single lookups, including Get and the two fixed-code properties, go through
 * GetAvecCache, which asks the data loader only on a cache miss. The Est… checks resolve a code
 * through that cached path and then compare with the fixed entry. GetAllBanquesCourantes is the
 * only member that uses the base container's list.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTransfertDossier
{
	/// <summary>
	/// Registers the class as the implementation resolved for IBICContainer.
	/// </summary>
	[InversionOfControlComponent(typeof(IBICContainer))]
	public class BICContainer : RefObjectContainerBase<string, string, IBIC>, IBICContainer
	{
		/// <summary>
		/// Kept separately because the base class is given the loader only as a constructor
		/// argument, while this class needs its BIC-specific Get and GetFromCodeBanque methods.
		/// </summary>
		private readonly IBICDataLoader BICDataLoader;

		/// <summary>
		/// Keyed by the Code of the loaded object, not by the string the caller passed.
		/// </summary>
		private readonly Dictionary<string, IBIC> CacheParCodeBIC = new Dictionary<string, IBIC>();
		/// <summary>
		/// Keyed by the bank code string exactly as the caller passed it.
		/// </summary>
		private readonly Dictionary<string, IBIC> CacheParCodeBanque = new Dictionary<string, IBIC>();

		/// <inheritdoc />
		public BICContainer(RefObjectContainerRefresher refresher, IBICDataLoader dataLoader)
			: base(refresher, dataLoader)
		{
			BICDataLoader = dataLoader;
		}

		/// <inheritdoc />
		public IBIC AutreBanqueDeReseau
			=> GetAvecCache("BDIRFRPPXXX");

		/// <inheritdoc />
		public IBIC AutreBanqueEnLigne
			=> GetAvecCache("DISSFR21XXX");

		/// <inheritdoc />
		public bool EstAutreBanqueDeReseau(IBIC bic)
			=> IsEqualsAndNotNull(AutreBanqueDeReseau, bic);

		/// <inheritdoc />
		public bool EstAutreBanqueDeReseau(string bicCode)
			=> EstAutreBanqueDeReseau(Get(bicCode));

		/// <inheritdoc />
		public bool EstAutreBanqueEnLigne(IBIC bic)
			=> IsEqualsAndNotNull(AutreBanqueEnLigne, bic);

		/// <inheritdoc />
		public bool EstAutreBanqueEnLigne(string bicCode)
			=> EstAutreBanqueEnLigne(Get(bicCode));

		/// <inheritdoc />
		public new IBIC Get(string code)
			=> GetAvecCache(code);

		/// <inheritdoc />
		public new IList<IBIC> GetAllBanquesCourantes()
			=> base.GetAll();

		/// <inheritdoc />
		public IBIC GetFromCodeBanque(string codeBanque)
		{
			// Entries are never removed, so an object cached here is returned for the container's
			// lifetime.
			if (CacheParCodeBanque.TryGetValue(codeBanque, out var toReturn))
				return toReturn;

			toReturn = BICDataLoader.GetFromCodeBanque(codeBanque);
			// Null results are not stored, so an unknown bank code reaches the loader again on
			// every call.
			if (null == toReturn)
				return null;

			CacheParCodeBanque[codeBanque] = toReturn;
			return toReturn;
		}

		/// <summary>
		/// Hides nothing by itself, but the `new` Get routes every lookup by code here instead of
		/// to the base container.
		/// </summary>
		private IBIC GetAvecCache(string code)
		{
			if (CacheParCodeBIC.TryGetValue(code, out var toReturn))
				return toReturn;

			toReturn = BICDataLoader.Get(code);
			// A miss is not remembered, so repeated lookups of an unknown code call the loader
			// each time.
			if (null == toReturn)
				return null;

			// Stored under the returned object's Code; a later call with that same code string
			// hits the cache.
			CacheParCodeBIC[toReturn.Code] = toReturn;
			return toReturn;
		}
	}
}
