/*
 * Holds pledge fee entries, each with an amount, a number of months and a validity period. A
 * positive amount makes the fee payable, and zero or less makes it exempt. The container is
 * registered under its interface and gets its data from an injected loader.
 */
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using System;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
	#region FraisGageLocal

	public class FraisGageLocal : RefObjectBase<string, string, IFraisGage>, IFraisGage
	{
		private readonly bool EstExonereInternal;
		private readonly bool EstPayantInternal;
		private readonly double MontantInternal;
		private readonly int NombreMoisInternal;
		private readonly Range<DateTime> PeriodeValiditeInternal;

		public FraisGageLocal(string code, string value, string stringCode, long order, bool active, double montant, int nombreMois, DateTime dateDebutValidite, DateTime? dateFinValidite)
			: base(code, value, stringCode, order, active)
		{
			MontantInternal = montant;
			NombreMoisInternal = nombreMois;
			// A null end date is passed through as is, so the period may have no upper bound.
			PeriodeValiditeInternal = new Range<DateTime>(dateDebutValidite, dateFinValidite);
			// Both flags come from the same threshold, so exactly one is true. For example, an
			// amount of 0 or -5 gives EstExonere true and EstPayant false, while 12.5 gives the
			// reverse.
			EstExonereInternal = (montant <= 0);
			EstPayantInternal = (montant > 0);
		}

		public bool EstExonere
		{
			get { return EstExonereInternal; }
		}

		public bool EstPayant
		{
			get { return EstPayantInternal; }
		}

		public string Libelle
		{
			// The label is the inherited Text, not a separate stored field.
			get { return Text; }
		}

		public double Montant
		{
			get { return MontantInternal; }
		}

		public int NombreMois
		{
			get { return NombreMoisInternal; }
		}

		public Range<DateTime> PeriodeValidite
		{
			get { return PeriodeValiditeInternal; }
		}
	}

	#endregion

	#region FraisGageContainer

	/// <summary>
	/// Adds no members of its own, so storage, refresh and lookups all come from the base
	/// container.
	/// </summary>
	[InversionOfControlComponent(serviceType: typeof(IFraisGageContainer))]
	public class FraisGageContainer : RefObjectContainerBase<string, string, IFraisGage>, IFraisGageContainer
	{
		public FraisGageContainer(RefObjectContainerRefresher refresher, IFraisGageDataLoader dataLoader)
			: base(refresher, dataLoader)
		{ }
	}

	#endregion
}
