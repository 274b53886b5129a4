/*
 * Singleton container of country reference items fed by the injected country loader. It adds
 * lookups by ISO code and checks against the item whose string code is "99000", which is what the
 * France property returns.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel
{
	/// <summary>
	/// Contain all the <see cref="IPays"/>.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Interface, typeof(Interfaces.Modules.ServicesMetier.Objects.Referentiel.IPaysContainer))]
	public class PaysContainer : RefObjectContainerBase<string, string, IPays>, IPaysContainer
	{
		public PaysContainer(RefObjectContainerRefresher refresher, IPaysDataLoader dataLoader) : base(refresher, dataLoader)
		{
		}

		public IPays France => GetByStringCode("99000");

		public bool EstFrance(IPays pays)
		{
			return IsEqualsAndNotNull(France, pays);
		}

		public bool EstFrance(string paysCode)
		{
			return EstFrance(Get(paysCode));
		}

		public IPays GetPaysByCodeIso(string codeIso)
		{
			// Only active items are searched, and the ISO code match is ordinal and
			// case-sensitive.
			var pays = GetAllActive(p => string.Equals(p.CodeIso, codeIso));

			// Both no match and more than one match give null, so an ISO code shared by several
			// active countries cannot be resolved here.
			if (pays == null || pays.Count != 1) return null;

			return pays[0];
		}

		public bool TryGetPaysByCodeIso(string codeIso, out IPays pays)
		{
			pays = GetPaysByCodeIso(codeIso);
			return pays != null;
		}

		public IList<IPays> GetAllSEPA()
		{
			// Unlike the ISO lookup, this uses GetAll instead of GetAllActive and matches Code
			// against two fixed values.
			return GetAll(e =>
				string.Equals(e.Code, "99000") ||
				string.Equals(e.Code, "99138"));
		}
	}
}
