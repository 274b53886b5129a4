/*
 * Defines VilleRCSLocal, whose Libelle is the base Text, and a singleton container over the
 * entries from IVilleRCSDataLoader that offers a bounded substring search on Libelle.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	public class VilleRCSLocal : RefObjectBase<string, string, IVilleRCS>, IVilleRCS
	{
		public VilleRCSLocal(string code, string value, string stringCode, long order, bool active)
			: base(code, value, stringCode, order, active)
		{
		}

		public string Libelle { get { return Text; } }
	}

	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.All, typeof(IVilleRCSContainer))]
	public class VilleRCSContainer : RefObjectContainerBase<string, string, IVilleRCS>, IVilleRCSContainer
	{
		public VilleRCSContainer(RefObjectContainerRefresher refresher,
			IVilleRCSDataLoader dataLoader)
			: base(refresher, dataLoader)
		{
		}

		public IList<IVilleRCS> GetTop25ByValue(string recherche)
		{
			// Filters active entries with a case-sensitive ordinal substring match and keeps at
			// most 25, in GetAllActive's order. An empty recherche returns the first 25 active
			// entries, and a null one makes Contains throw.
			return GetAllActive()
				.Where(rcs => rcs.Libelle.Contains(recherche))
				.Take(25)
				.ToList();
		}
	}
}
