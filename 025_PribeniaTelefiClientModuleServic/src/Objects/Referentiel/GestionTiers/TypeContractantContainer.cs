/*
 * Resolves contractor types from a cached reference list and answers classification questions
 * about them. Named properties fetch fixed entries by code through the inherited Get, and the Est…
 * predicates test a type object, a type code, or a pair of tiers codes. The pair overloads first
 * filter entries by CodeTypeTiers and CodeTypeSousTiers, then delegate to the object overload only
 * when exactly one entry matches. The composite checks (entreprise, personne physique, non
 * salarié) are built by OR-ing the single-code predicates, so adding a new code means updating
 * them as well.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
	using Pribenia.Telefi.Client.Infrastructure.RefObjects;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
	using System.Collections.Generic;

	/// <summary>
	/// Declared as a singleton component, so consumers resolving ITypeContractantContainer share
	/// this one instance and the entries it holds.
	/// </summary>
	[InversionOfControlComponent(
		ComponentLifeCycle.Singleton,
		ComponentServiceType.Both,
		typeof(ITypeContractantContainer))]
	public class TypeContractantContainer : RefObjectContainerBase<string, string, ITypeContractant>, ITypeContractantContainer
	{
		public TypeContractantContainer(
			RefObjectContainerRefresher refresher,
			ITypeContractantDataLoader dataLoader) : base(refresher, dataLoader)
		{ }

		/// <summary>
		/// Each named property looks its code up again on every read instead of keeping the object,
		/// so it reflects the container's current data; an absent code yields whatever Get returns
		/// for a miss.
		/// </summary>
		public ITypeContractant ArtisanCommercant
		{
			get { return Get("PPNS-ARTI"); }
		}

		public ITypeContractant EntreprisePrivee
		{
			get { return Get("ENT-EPRI"); }
		}

		public ITypeContractant EntreprisePublique
		{
			get { return Get("ENT-EPUB"); }
		}

		public ITypeContractant Particulier
		{
			get { return Get("PART-PART"); }
		}

		public ITypeContractant ProfessionLiberal
		{
			get { return Get("PPNS-LIBE"); }
		}

		/// <summary>
		/// Returns false both when no active entry has this tiers/sous-tiers pair and when several
		/// do: two active types sharing the same pair give Count 2 and therefore false. Only a
		/// single match is tested against the code.
		/// </summary>
		public bool EstArtisanCommercant(string typeTiersCode, string typeSousTiersCode)
		{
			IList<ITypeContractant> typesContractants = this.GetAllActive(typeTiersCode, typeSousTiersCode);

			if (typesContractants == null || typesContractants.Count != 1)
			{
				return false;
			}
			return this.EstArtisanCommercant(typesContractants[0]);
		}

		public bool EstProfessionLiberal(string typeTiersCode, string typeSousTiersCode)
		{
			IList<ITypeContractant> typesContractants = this.GetAllActive(typeTiersCode, typeSousTiersCode);

			if (typesContractants == null || typesContractants.Count != 1)
			{
				return false;
			}
			return this.EstProfessionLiberal(typesContractants[0]);

		}

		/// <summary>
		/// With a pair, the single matching entry must carry either ENT-EPRI or ENT-EPUB for the
		/// result to be true.
		/// </summary>
		public bool EstEntreprise(string typeTiersCode, string typeSousTiersCode)
		{
			IList<ITypeContractant> typesContractants = this.GetAllActive(typeTiersCode, typeSousTiersCode);

			if (typesContractants == null || typesContractants.Count != 1)
			{
				return false;
			}
			return this.EstEntreprise(typesContractants[0]);

		}

		public bool EstEntreprisePrivee(string typeTiersCode, string typeSousTiersCode)
		{
			IList<ITypeContractant> typesContractants = this.GetAllActive(typeTiersCode, typeSousTiersCode);

			if (typesContractants == null || typesContractants.Count != 1)
			{
				return false;
			}
			return this.EstEntreprisePrivee(typesContractants[0]);

		}

		public bool EstEntreprisePublique(string typeTiersCode, string typeSousTiersCode)
		{
			IList<ITypeContractant> typesContractants = this.GetAllActive(typeTiersCode, typeSousTiersCode);

			if (typesContractants == null || typesContractants.Count != 1)
			{
				return false;
			}
			return this.EstEntreprisePublique(typesContractants[0]);
		}

		public bool EstParticulier(string typeTiersCode, string typeSousTiersCode)
		{
			IList<ITypeContractant> typesContractants = this.GetAllActive(typeTiersCode, typeSousTiersCode);

			if (typesContractants == null || typesContractants.Count != 1)
			{
				return false;
			}
			return this.EstParticulier(typesContractants[0]);
		}

		/// <summary>
		/// Both codes are compared with ==, so a null argument matches only entries whose
		/// corresponding code is also null.
		/// </summary>
		public IList<ITypeContractant> GetAllActive(string typeTiers, string typeSousTiers)
		{
			return this.GetAllActive(t => t.CodeTypeTiers == typeTiers && t.CodeTypeSousTiers == typeSousTiers);

		}

		/// <summary>
		/// The object overloads compare Code against a literal and return false for null, so a
		/// missing entry never throws here.
		/// </summary>
		public bool EstArtisanCommercant(ITypeContractant typeContractant)
		{
			return typeContractant != null && typeContractant.Code == "PPNS-ARTI";
		}

		/// <summary>
		/// Goes through Get, so the code must resolve to a loaded entry. The string overloads of
		/// EstEntreprisePrivee, EstEntreprisePublique, EstParticulier and EstProfessionLiberal
		/// instead compare the raw code and return true even when the container holds no such
		/// entry.
		/// </summary>
		public bool EstArtisanCommercant(string code)
		{
			return this.EstArtisanCommercant(Get(code));
		}

		public bool EstEntreprise(ITypeContractant typeContractant)
		{
			return EstEntreprisePrivee(typeContractant) || EstEntreprisePublique(typeContractant);
		}

		/// <summary>
		/// Uses the raw-code overloads, so no lookup happens: EstEntreprise("ENT-EPUB") is true
		/// whatever the container has loaded.
		/// </summary>
		public bool EstEntreprise(string code)
		{
			return this.EstEntreprisePrivee(code) || this.EstEntreprisePublique(code);
		}

		public bool EstEntreprisePrivee(ITypeContractant typeContractant)
		{
			return typeContractant != null && typeContractant.Code == "ENT-EPRI";
		}

		public bool EstEntreprisePrivee(string code)
		{
			return code == "ENT-EPRI";
		}

		public bool EstEntreprisePublique(ITypeContractant typeContractant)
		{
			return typeContractant != null && typeContractant.Code == "ENT-EPUB";
		}

		public bool EstEntreprisePublique(string code)
		{
			return code == "ENT-EPUB";
		}

		/// <summary>
		/// Delegates to the base IsEqualsAndNotNull; the outcome depends only on the two arguments,
		/// not on which entries the container holds.
		/// </summary>
		public bool EstMemeTypeTiers(ITypeContractant typeContractant, ITypeContractant typeCocontractant)
		{
			return IsEqualsAndNotNull(typeContractant, typeCocontractant);
		}

		public bool EstParticulier(ITypeContractant typeContractant)
		{
			return typeContractant != null && typeContractant.Code == "PART-PART";
		}

		public bool EstParticulier(string code)
		{
			return code == "PART-PART";
		}

		/// <summary>
		/// Covers the three codes PPNS-ARTI, PART-PART and PPNS-LIBE; the entreprise codes and any
		/// unknown code give false.
		/// </summary>
		public bool EstPersonnePhysique(ITypeContractant typeContractant)
		{
			return EstArtisanCommercant(typeContractant) || EstParticulier(typeContractant) || EstProfessionLiberal(typeContractant);
		}

		public bool EstPersonnePhysique(string typeContractantCode)
		{
			return this.EstPersonnePhysique(this.Get(typeContractantCode));
		}

		/// <summary>
		/// Unlike the Code-based predicates, this compares against the container's own
		/// ProfessionLiberal and ArtisanCommercant entries via IsEqualsAndNotNull, so the outcome
		/// depends on those entries being loaded.
		/// </summary>
		public bool EstPersonnePhysiqueNonSalarie(ITypeContractant typeTiers)
		{
			return IsEqualsAndNotNull(this.ProfessionLiberal, typeTiers) || IsEqualsAndNotNull(this.ArtisanCommercant, typeTiers);
		}

		public bool EstPersonnePhysiqueNonSalarie(string typeTiersCode)
		{
			return this.EstPersonnePhysiqueNonSalarie(this.Get(typeTiersCode));
		}

		public bool EstProfessionLiberal(ITypeContractant typeContractant)
		{
			return typeContractant != null && typeContractant.Code == "PPNS-LIBE";
		}

		public bool EstProfessionLiberal(string typeTiersCode)
		{
			return typeTiersCode == "PPNS-LIBE";
		}
	}

}
