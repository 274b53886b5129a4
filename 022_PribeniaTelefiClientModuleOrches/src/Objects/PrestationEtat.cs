/*
 * Holds the pricing and selection state of one service, built around metadata that cannot be
 * changed after construction. Applicability is derived from the list of applicable details.
 * Selection and user modification are computed from several flags, and both are always false when
 * the service is not applicable or is excluded. Amounts, package membership flags and optional
 * sub-services are plain settable values that callers fill in. Equality and hashing rely only on
 * the metadata, so two states for the same metadata are equal even when their flags or amounts
 * differ.
 */
namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
	using System;
	using System.Collections.Generic;

	using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

	[System.Diagnostics.DebuggerDisplay("PrestationEtat[MontantPrestationTTC='{MontantPrestationTTC}' / EstApplicable='{EstApplicable}' / EstActif='{EstSelectionnee}' / EstSelectionneeParDefaut='{EstSelectionneeParDefaut}' / EstSelectionneeParObligation='{EstSelectionneeParObligation}' / EstSelectionneeParUtilisateur='{EstSelectionneeParUtilisateur}' / ModifieeParUtilisateur='{ModifieeParUtilisateur}' / Metadata='{Metadata}']")]
	public class PrestationEtat : IPrestationEtat
	{
		/// <summary>
		/// Set once in the constructor and never null afterwards; it is the sole identity used by
		/// Equals and GetHashCode.
		/// </summary>
		private readonly IPrestationMetadata _metadata;

		/// <summary>
		/// Each instance owns its value lists; the properties expose them read-only, so callers
		/// change their contents but cannot swap them.
		/// </summary>
		private readonly IListDeValeur<ICouvertureMetadata> _couvertures = new ListDeValeur<ICouvertureMetadata>();
		private readonly IListDeValeur<IFranchiseMetadata> _franchises = new ListDeValeur<IFranchiseMetadata>();
		private readonly IListDeValeur<IGarantieMetadata> _garanties = new ListDeValeur<IGarantieMetadata>();
		private readonly IListDeValeur<INiveauPrixMetadata> _niveauxPrix = new ListDeValeur<INiveauPrixMetadata>();
		private readonly List<IPrestationApplicableDetail> _prestationsApplicables = new List<IPrestationApplicableDetail>();
		private readonly IListDeValeur<ITrancheAgeMetadata> _tranchesAge = new ListDeValeur<ITrancheAgeMetadata>();

		/// <summary>
		/// A null metadata throws, which guarantees that Metadata can be dereferenced everywhere
		/// else.
		/// </summary>
		public PrestationEtat(IPrestationMetadata metadata)
		{
			this.EstSelectionneeParUtilisateur = false;
			this._metadata = metadata ?? throw new ArgumentNullException(nameof(metadata));
		}

		/// <summary>
		/// The optional-services list has no default, so it may be null; null and empty both give
		/// false.
		/// </summary>
		public bool APrestationOptionnelleEtat => this.PrestationsOptionnellesEtats != null && this.PrestationsOptionnellesEtats.Count > 0;
		public IListDeValeur<ICouvertureMetadata> Couvertures => this._couvertures;

		/// <summary>
		/// There is no setter: the service becomes applicable only once at least one detail is
		/// added to PrestationsApplicables.
		/// </summary>
		public bool EstApplicable => this.PrestationsApplicables != null && this.PrestationsApplicables.Count > 0;
		public bool EstExclue { get; set; }

		public bool EstModifieeParUtilisateur
		{
			get
			{
				// A non-applicable or excluded service never counts as modified, even if user
				// selections remain on its flags or value lists.
				if (this.EstApplicable == false || this.EstExclue)
				{
					return false;
				}

				// Besides the direct user selection flag, a user choice in any of the five value
				// lists also marks the service as modified.
				return this.EstSelectionneeParUtilisateur || this.Couvertures.AValeurSelectionneeParUtilisateur || this.Franchises.AValeurSelectionneeParUtilisateur || this.Garanties.AValeurSelectionneeParUtilisateur || this.NiveauxPrix.AValeurSelectionneeParUtilisateur || this.TranchesAge.AValeurSelectionneeParUtilisateur;
			}
		}

		public bool EstSelectionnee
		{
			get
			{
				if (this.EstApplicable == false || this.EstExclue)
				{
					return false;
				}

				// A direct user selection always wins. A forced deselection cancels both
				// obligation and default selection. Example: with obligation set, forced
				// deselection set and no user selection, the result is false; with the user flag
				// also set, it is true.
				return this.EstSelectionneeParUtilisateur || (!this.ForceDeselectionneeParUtilisateur && this.EstSelectionneeParObligation) || (!this.ForceDeselectionneeParUtilisateur && this.EstSelectionneeParDefaut);
			}
		}
		public bool EstSelectionneeParDefaut { get; set; }
		public bool EstSelectionneeParObligation { get; set; }
		public bool EstSelectionneeParUtilisateur { get; set; }
		/// <summary>
		/// Overrides only the obligation and default paths in EstSelectionnee; it has no effect on
		/// EstSelectionneeParUtilisateur.
		/// </summary>
		public bool ForceDeselectionneeParUtilisateur { get; set; }
		public IListDeValeur<IFranchiseMetadata> Franchises => this._franchises;
		public IListDeValeur<IGarantieMetadata> Garanties => this._garanties;

		public IPrestationMetadata Metadata => this._metadata;
		public double MontantPrestationHT { get; set; }
		public double MontantPrestationTTC { get; set; }
		public IListDeValeur<INiveauPrixMetadata> NiveauxPrix => this._niveauxPrix;
		public bool PeutModifierTrancheAgeSelectionnee { get; set; }
		public List<IPrestationApplicableDetail> PrestationsApplicables => this._prestationsApplicables;

		public List<IPrestationEtat> PrestationsOptionnellesEtats { get; set; }

		public IListDeValeur<ITrancheAgeMetadata> TranchesAge => this._tranchesAge;

		public bool EstUnPackage { get; set; }
		public bool EstUnePrestaDejaDansUnPack { get; set; }
		public bool EstUnePrestaContenuDansPlusieursPacks { get; set; }
		public bool EstDansUnPackageSelectionne { get; set; }
		public bool EstUnPackageComplet { get; set; }
		public bool EstDansUnPackage { get; set; }

		#region Implementation of IEquatable<PrestationEtat>

		public override bool Equals(object other)
		{
			if (ReferenceEquals(this, other))
			{
				return true;
			}

			if (other is null)
			{
				return false;
			}

			// Any IPrestationEtat is accepted, including a PrestationPackageEtat, so the two types
			// can compare equal through their shared metadata.
			if (!(other is IPrestationEtat))
			{
				return false;
			}

			return this.Equals((IPrestationEtat)other);
		}
		public bool Equals(IPrestationEtat other)
		{
			if (ReferenceEquals(this, other))
			{
				return true;
			}

			if (other is null)
			{
				return false;
			}

			// Uses object.Equals on the metadata, so the result depends on how the metadata type
			// defines equality.
			return object.Equals(this.Metadata, other.Metadata);
		}
		#region Overrides of Object

		/// <summary>
		/// Hashes the same metadata that Equals compares, which keeps equal states in the same hash
		/// bucket.
		/// </summary>
		public override int GetHashCode() { return (this.Metadata != null ? this.Metadata.GetHashCode() : 0); }

		#endregion

		#endregion
	}
}
