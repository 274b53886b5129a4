/*
 * Holds the cached types of relation between tiers and answers which relation a given type or code
 * denotes. Named properties fetch fixed codes through the inherited Get. Each Est… overload
 * compares an entry with one of those properties via IsEqualsAndNotNull, and the code overloads
 * first resolve the code with Get. The GetAllActive overloads filter entries by the
 * sous-type-tiers codes that each relation type lists.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
	using Pribenia.Telefi.Client.Infrastructure.RefObjects;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
	using System.Collections.Generic;

	[InversionOfControlComponent(
		ComponentLifeCycle.Singleton,
		ComponentServiceType.Both,
		typeof(ITypeRelationTiersContainer))]
	public class TypeRelationTiersContainer : RefObjectContainerBase<string, string, ITypeRelationTiers>, ITypeRelationTiersContainer
	{
		public TypeRelationTiersContainer(RefObjectContainerRefresher refresher, ITypeRelationTiersDataLoader dataLoader)
			: base(refresher, dataLoader)
		{
		}

		public ITypeRelationTiers ASCENDANT
		{
			get { return Get("ASCD"); }
		}

		public ITypeRelationTiers CONCUBIN
		{
			get { return Get("CONB"); }
		}

		public ITypeRelationTiers CONJOINT
		{
			get { return Get("CONJ"); }
		}

		public ITypeRelationTiers DESCENDANT
		{
			get { return Get("DESC"); }
		}

		public ITypeRelationTiers DIRIGEANT
		{
			get { return Get("DIRI"); }
		}

		public bool EstAscendant(ITypeRelationTiers typeRelationTiers)
		{
			return this.IsEqualsAndNotNull(this.ASCENDANT, typeRelationTiers);
		}

		/// <summary>
		/// The code must resolve through Get to a loaded entry; an unknown code is compared as
		/// whatever Get returns for a miss.
		/// </summary>
		public bool EstAscendant(string typeRelationTiersCode)
		{
			return this.EstAscendant(this.Get(typeRelationTiersCode));
		}

		public bool EstConcubin(ITypeRelationTiers typeRelationTiers)
		{
			return this.IsEqualsAndNotNull(this.CONCUBIN, typeRelationTiers);
		}

		public bool EstConcubin(string typeRelationTiersCode)
		{
			return this.EstConcubin(this.Get(typeRelationTiersCode));
		}

		public bool EstConjoint(ITypeRelationTiers typeRelationTiers)
		{
			return this.IsEqualsAndNotNull(this.CONJOINT, typeRelationTiers);
		}

		public bool EstConjoint(string typeRelationTiersCode)
		{
			return this.EstConjoint(this.Get(typeRelationTiersCode));
		}

		public bool EstDescendant(ITypeRelationTiers typeRelationTiers)
		{
			return this.IsEqualsAndNotNull(this.DESCENDANT, typeRelationTiers);
		}

		public bool EstDescendant(string typeRelationTiersCode)
		{
			return this.EstDescendant(this.Get(typeRelationTiersCode));
		}

		public bool EstDirigeant(ITypeRelationTiers typeRelationTiers)
		{
			return this.IsEqualsAndNotNull(this.DIRIGEANT, typeRelationTiers);
		}

		public bool EstDirigeant(string typeRelationTiersCode)
		{
			return this.EstDirigeant(this.Get(typeRelationTiersCode));
		}

		/// <summary>
		/// Sorts matches by Libelle using string.CompareTo, a culture-sensitive comparison. A null
		/// sousTypeTiers yields no matches, because the predicate returns false for null.
		/// </summary>
		public IList<ITypeRelationTiers> GetAllActive(ISousTypeTiers sousTypeTiers)
		{
			return this.GetAllActive(t => t.EstTypeRelationTiersPourSousTypeTiers(sousTypeTiers), (l, r) => l.Libelle.CompareTo(r.Libelle));
		}

		/// <summary>
		/// Matches on the code directly and passes no comparer, so unlike the object overload it
		/// does not request an ordering by Libelle.
		/// </summary>
		public IList<ITypeRelationTiers> GetAllActive(string sousTypeTiersCode)
		{
			return this.GetAllActive(t => t.EstTypeRelationTiersPourSousTypeTiers(sousTypeTiersCode));
		}
	}
}
