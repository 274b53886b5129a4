/*
 * Represents one relation type between tiers, holding the sous-type-tiers codes it applies to. Its
 * Est… methods test its own Code against fixed literals. EstTypeRelationTiersPourSousTypeTiers
 * checks membership in the code list, which is the predicate the container uses to filter by
 * sous-type.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
	using Pribenia.Telefi.Client.Infrastructure.RefObjects;
	using System.Collections.Generic;

	public class TypeRelationTiersLocal : RefObjectBase<string, string, ITypeRelationTiers>, ITypeRelationTiers
	{
		private const string CODE_TYPE_RELATION_TIERS_CONCUBIN = "CONB";
		private const string CODE_TYPE_RELATION_TIERS_CONJOINT = "CONJ";
		private const string CODE_TYPE_RELATION_TIERS_DIRIGEANT = "DIRI";

		/// <summary>
		/// Stored by reference as given, not copied; a null or empty list means the relation
		/// applies to no sous-type.
		/// </summary>
		private IList<string> _ListCodeSousTypeTiers;

		public TypeRelationTiersLocal(string code, string value, string stringCode, long order, bool active, IList<string> listCodeSousTypeTiers)
			: base(
				code,
				value,
				stringCode,
				order,
				active)
		{
			_ListCodeSousTypeTiers = listCodeSousTypeTiers;
		}

		public string Libelle
		{
			get { return Text; }
		}

		public IList<string> ListCodeSousTypeTiers
		{
			get { return _ListCodeSousTypeTiers; }
		}

		public bool EstConcubin()
		{
			// string.Compare without options is culture-sensitive and case-sensitive, so "conb"
			// does not match.
			return string.Compare(CODE_TYPE_RELATION_TIERS_CONCUBIN, this.Code) == 0;
		}

		public bool EstConjoint()
		{
			return string.Compare(CODE_TYPE_RELATION_TIERS_CONJOINT, this.Code) == 0;
		}

		public bool EstDirigeant()
		{
			return string.Compare(CODE_TYPE_RELATION_TIERS_DIRIGEANT, this.Code) == 0;
		}

		public bool EstTypeRelationTiersPourSousTypeTiers(ISousTypeTiers sousTypeTiers)
		{
			if (sousTypeTiers == null)
			{
				return false;
			}

			return EstTypeRelationTiersPourSousTypeTiers(sousTypeTiers.Code);
		}

		/// <summary>
		/// Contains uses the list's own equality, so a null code can match only a null element.
		/// </summary>
		public bool EstTypeRelationTiersPourSousTypeTiers(string sousTypeTiersCode)
		{
			if ((this.ListCodeSousTypeTiers == null) || (this.ListCodeSousTypeTiers.Count == 0))
			{
				return false;
			}

			return this.ListCodeSousTypeTiers.Contains(sousTypeTiersCode);
		}
	}
}
