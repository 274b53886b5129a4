/*
 * Package-level counterpart of the service state, exposing the same interface as PrestationEtat.
 * It differs in two ways. Applicability is a plain settable flag rather than being derived from
 * the applicable-detail list. Selection is computed from the selection flags alone, without
 * checking applicability or exclusion. The user-modification check still applies that gate.
 * Identity comes from the metadata passed to the constructor, which may not be null.
 */
namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
	using System;
using System.Collections.Generic;

	using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

	[System.Diagnostics.DebuggerDisplay("PrestationEtat[MontantPrestationTTC='{MontantPrestationTTC}' / EstApplicable='{EstApplicable}' / EstActif='{EstSelectionnee}' / EstSelectionneeParDefaut='{EstSelectionneeParDefaut}' / EstSelectionneeParObligation='{EstSelectionneeParObligation}' / EstSelectionneeParUtilisateur='{EstSelectionneeParUtilisateur}' / ModifieeParUtilisateur='{ModifieeParUtilisateur}' / Metadata='{Metadata}']")]
	public class PrestationPackageEtat : IPrestationEtat
	{
		public IListDeValeur<ICouvertureMetadata> Couvertures { get; } = new ListDeValeur<ICouvertureMetadata>();

		public IListDeValeur<IFranchiseMetadata> Franchises { get; } = new ListDeValeur<IFranchiseMetadata>();

		public IListDeValeur<IGarantieMetadata> Garanties { get; } = new ListDeValeur<IGarantieMetadata>();

		public IListDeValeur<INiveauPrixMetadata> NiveauxPrix { get; } = new ListDeValeur<INiveauPrixMetadata>();

		/// <summary>
		/// This list is still filled like any other, but unlike in PrestationEtat it does not drive
		/// EstApplicable.
		/// </summary>
		public List<IPrestationApplicableDetail> PrestationsApplicables { get; } = new List<IPrestationApplicableDetail>();

		public IListDeValeur<ITrancheAgeMetadata> TranchesAge { get; } = new ListDeValeur<ITrancheAgeMetadata>();

		public PrestationPackageEtat(IPrestationMetadata metadata)
		{
			this.EstSelectionneeParUtilisateur = false;
			this.Metadata = metadata ?? throw new ArgumentNullException(nameof(metadata));
		}

		public bool APrestationOptionnelleEtat => this.PrestationsOptionnellesEtats != null && this.PrestationsOptionnellesEtats.Count > 0;

		/// <summary>
		/// Must be set explicitly by the caller; it starts false, which makes
		/// EstModifieeParUtilisateur return false until it is set.
		/// </summary>
		public bool EstApplicable { get; set; }

		public bool EstUnePrestaDejaDansUnPack { get; set; }

		public bool EstUnePrestaContenuDansPlusieursPacks { get; set; }

		public bool EstDansUnPackageSelectionne { get; set; }

		public bool EstExclue { get; set; }

		public bool EstModifieeParUtilisateur
		{
			get
			{
				if (this.EstApplicable == false || this.EstExclue)
				{
					return false;
				}

				return this.EstSelectionneeParUtilisateur || this.Couvertures.AValeurSelectionneeParUtilisateur || this.Franchises.AValeurSelectionneeParUtilisateur || this.Garanties.AValeurSelectionneeParUtilisateur || this.NiveauxPrix.AValeurSelectionneeParUtilisateur || this.TranchesAge.AValeurSelectionneeParUtilisateur;
			}
		}

		public bool EstSelectionnee
		{
			get
			{
				// Unlike the service version, this result ignores EstApplicable and EstExclue, so
				// an excluded package whose default flag is set still reports as selected. A
				// forced deselection cancels obligation and default selection but not a direct
				// user selection.
				return this.EstSelectionneeParUtilisateur || (!this.ForceDeselectionneeParUtilisateur && this.EstSelectionneeParObligation) || (!this.ForceDeselectionneeParUtilisateur && this.EstSelectionneeParDefaut);
			}
		}

		public bool EstSelectionneeParDefaut { get; set; }

		public bool EstSelectionneeParObligation { get; set; }

		public bool EstSelectionneeParUtilisateur { get; set; }

		public bool ForceDeselectionneeParUtilisateur { get; set; }

		/// <summary>
		/// A get-only auto-property assigned in the constructor, so it stays non-null for the
		/// lifetime of the object.
		/// </summary>
		public IPrestationMetadata Metadata { get; }

		public double MontantPrestationHT { get; set; }

		public double MontantPrestationTTC { get; set; }

		public bool PeutModifierTrancheAgeSelectionnee { get; set; }

		public List<IPrestationEtat> PrestationsOptionnellesEtats { get; set; }

		public bool EstUnPackage { get; set; }

		public bool EstUnPackageComplet { get; set; }

		public bool EstDansUnPackage { get; set; }

		#region Implementation of IEquatable<PrestationEtat>

		public bool Equals(IPrestationEtat other)
		{
			if (ReferenceEquals(this, other))
			{
				return true;
			}

			// A null argument gives false; otherwise equality is decided by the metadata alone,
			// just as in PrestationEtat.
			return other != null && object.Equals(this.Metadata, other.Metadata);
		}

		#region Overrides of Object

		/// <summary>
		/// Hashes the same metadata that Equals compares, keeping hashing consistent with this
		/// Equals overload.
		/// </summary>
		public override int GetHashCode() { return (this.Metadata != null ? this.Metadata.GetHashCode() : 0); }

		#endregion

		#endregion
	}
}
