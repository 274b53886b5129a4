/*
 * Serves the reprise engagement types loaded by ITypeEngagementRepriseDataLoader. Three properties
 * resolve well-known types from ReferentielCodes.Default codes through Get, and the Est…
 * predicates compare a candidate against them with IsEqualsAndNotNull. String overloads resolve
 * the code with Get before comparing. GetAllActive gathers the types referenced by a list of
 * financing types.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	using System.Collections.Generic;
	using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
	using Pribenia.Telefi.Client.Infrastructure.RefObjects;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

	[InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.Instance, typeof(ITypeEngagementRepriseRepository))]
	public class TypeEngagementRepriseRepository :
	RefObjectContainerBase<string, string, ITypeEngagementReprise>, ITypeEngagementRepriseRepository
	{
		public TypeEngagementRepriseRepository(
			RefObjectContainerRefresher refresher,
			ITypeEngagementRepriseDataLoader dataLoader)
			: base(refresher, dataLoader)
		{
		}

		public ITypeEngagementReprise RepriseConcessionnaire
		{
			get
			{
				return this.Get(ReferentielCodes.Default.GestionTarification_TypeEngagementReprise_RepriseConcessionnaire);
			}
		}

		public ITypeEngagementReprise RepriseSocieteGestion
		{
			get
			{
				return this.Get(ReferentielCodes.Default.GestionTarification_TypeEngagementReprise_RepriseSocieteGestion);
			}
		}
		public ITypeEngagementReprise SansReprise
		{
			get
			{
				return this.Get(ReferentielCodes.Default.GestionTarification_TypeEngagementReprise_SansReprise);
			}
		}

		/// <summary>
		/// With reprise means société de gestion or concessionnaire; SansReprise and any other type
		/// give false.
		/// </summary>
		public bool EstAvecReprise(ITypeEngagementReprise typeEngagementReprise)
		{
			return this.EstRepriseSocieteGestion(typeEngagementReprise) || this.EstRepriseConcessionnaire(typeEngagementReprise);
		}
		
		/// <summary>
		/// Goes through the string overloads, so the code can be resolved with Get up to twice,
		/// once per branch.
		/// </summary>
		public bool EstAvecReprise(string typeEngagementRepriseCode)
		{
			return this.EstRepriseSocieteGestion(typeEngagementRepriseCode) || this.EstRepriseConcessionnaire(typeEngagementRepriseCode);
		}

		public bool EstRepriseConcessionnaire(ITypeEngagementReprise typeEngagementReprise)
		{
			return this.IsEqualsAndNotNull(this.RepriseConcessionnaire, typeEngagementReprise);
		}
		
		public bool EstRepriseConcessionnaire(string typeEngagementRepriseCode)
		{
			return this.EstRepriseConcessionnaire(this.Get(typeEngagementRepriseCode));
		}

		public bool EstRepriseSocieteGestion(ITypeEngagementReprise typeEngagementReprise)
		{
			return this.IsEqualsAndNotNull(this.RepriseSocieteGestion, typeEngagementReprise);
		}

		public bool EstRepriseSocieteGestion(string typeEngagementRepriseCode)
		{
			return this.EstRepriseSocieteGestion(this.Get(typeEngagementRepriseCode));
		}
		
		public bool EstSansReprise(ITypeEngagementReprise typeEngagementReprise)
		{
			return this.IsEqualsAndNotNull(this.SansReprise, typeEngagementReprise);
		}

		public bool EstSansReprise(string typeEngagementRepriseCode)
		{
			return this.EstSansReprise(this.Get(typeEngagementRepriseCode));
		}

		/// <summary>
		/// Returns a new list of the distinct types named by the financing types'
		/// TypeEngagementRepriseCode, in first-seen order, skipping codes for which Get returns
		/// null. Example: financing types with codes X, X, Y yield [type X, type Y].
		/// </summary>
		public IList<ITypeEngagementReprise> GetAllActive(IList<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.ITypeFinancement> typesFinancement)
		{
			var listTypeEngagement = new List<ITypeEngagementReprise>();

			// A null or empty input returns the empty list rather than null.
			if (typesFinancement == null || typesFinancement.Count == 0)
			{
				return listTypeEngagement;
			}

			foreach (var typeFinancement in typesFinancement)
			{
				var typeEngagement = this.Get(typeFinancement.TypeEngagementRepriseCode);

				// Contains uses the list's default equality, so a type already added is not added
				// again.
				if (typeEngagement != null && !listTypeEngagement.Contains(typeEngagement))
				{
					listTypeEngagement.Add(typeEngagement);
				}
			}

			return listTypeEngagement;
		}
	}
}
