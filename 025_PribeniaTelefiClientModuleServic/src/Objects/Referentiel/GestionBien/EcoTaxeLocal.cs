using System;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
	/// <summary>
	/// Représente l'objet IEcoTaxeLocal
	/// </summary>
	public class EcoTaxeLocal :
		RefObjectBase<int, double, IEcoTaxe>, IEcoTaxe
	{
		#region field

		private readonly Range<DateTime> _periodeValidite;
		private readonly Range<double> _plageTauxCo2;
		private readonly string _codeTypePribenia;
		private readonly string _codeTypeEkip;
		private readonly string _codePrestation;
		private readonly int _puissanceFiscale;
		/// <summary>
		/// Null when the scale does not depend on vehicle age.
		/// </summary>
		private readonly int? _nbrAnneeAncienneteVehicule;
		private readonly string _typeVehicule;
		private readonly string _codeTypeEnergie;

		#endregion

		#region constructor

		/// <summary>
		/// The base receives code as key and value as amount, so Id and Montant below just
		/// re-expose them.
		/// </summary>
		public EcoTaxeLocal(int code, double value, string stringCode, long order, bool active,
			DateTime dateDebutValidite, DateTime? dateFinValidite,
			int puissanceFiscale, int? nbrAnneeAncienneteVehicule, string typeVehicule,
			double tauxCo2Min, double? tauxCo2Max,
			string codeTypePribenia, string codeTypeEkip, string codePrestation, string codeTypeEnergie)
			: base(code, value, stringCode, order, active)
		{
			// The end date is nullable, so a scale with no end date is passed to the range
			// open-ended; the same holds for the CO2 maximum below.
			_periodeValidite = new Range<DateTime>(dateDebutValidite, dateFinValidite);
			_plageTauxCo2 = new Range<double>(tauxCo2Min, tauxCo2Max);
			_codePrestation = codePrestation;

			_codeTypePribenia = codeTypePribenia;
			_codeTypeEkip = codeTypeEkip;
			_puissanceFiscale = puissanceFiscale;
			_nbrAnneeAncienneteVehicule = nbrAnneeAncienneteVehicule;
			_typeVehicule = typeVehicule;
			_codeTypeEnergie = codeTypeEnergie;
		}

		#endregion

		#region IEcoTaxeLocal members

		/// <summary>
		/// Montant
		/// </summary>
		public double Montant
		{
			get { return Value; }
		}

		/// <summary>
		/// Id
		/// </summary>
		public int Id
		{
			get { return Code; }
		}

		/// <summary>
		/// Periode de validité de l'Écotaxé
		/// </summary>
		public Range<DateTime> PeriodeValidite
		{
			get { return _periodeValidite; }
		}

		/// <summary>
		/// Plage des valeurs de Taux de Co2
		/// </summary>
		public Range<double> PlageTauxCo2
		{
			get { return _plageTauxCo2; }
		}

		/// <summary>
		/// Fonction qui renvoi le code Type sur EKIP
		/// </summary>
		public string CodeTypeEkip
		{
			get { return _codeTypeEkip; }
		}

		/// <summary>
		/// Code Type Pribenia
		/// </summary>
		public string CodeTypePribenia
		{
			get { return _codeTypePribenia; }
		}

		/// <summary>
		/// Code de la prestation
		/// </summary>
		public string CodePrestation
		{
			get
			{
				return _codePrestation;
			}
		}

		/// <summary>
		/// Puissance fiscale
		/// </summary>
		public int PuissanceFiscale
		{
			get { return _puissanceFiscale; }
		}

		/// <summary>
		/// Nombre d'années ancienneté
		/// </summary>
		public int? NbrAnneeAncienneteVehicule
		{
			get { return _nbrAnneeAncienneteVehicule; }
		}

		/// <summary>
		/// Type de véhicule
		/// </summary>
		public string TypeVehicule
		{
			get { return _typeVehicule; }
		}

		/// <summary>
		/// Code de l'énergie
		/// </summary>
		public string CodeTypeEnergie
		{
			get { return _codeTypeEnergie; }
		}

		/// <summary>
		/// Est Malus
		/// </summary>
		public bool EstMalus()
		{
			// Throws if CodeTypePribenia is null; matching ignores case, so "mal9" also counts as
			// malus.
			return CodeTypePribenia.Equals("MAL9", StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Est Bonus
		/// </summary>
		public bool EstBonus()
		{
			return CodeTypePribenia.Equals("BON9", StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Est Bonus Ou Malus
		/// </summary>
		public bool EstBonusOuMalus()
		{
			// Super-malus is not included: a "MAS9" scale returns false here.
			return (EstBonus() || EstMalus());
		}

		/// <summary>
		/// Est Super Malus
		/// </summary>
		public bool EstSuperMalus()
		{
			// Kept separate from EstMalus; a scale is one of malus, bonus or super-malus, never
			// two, since each test compares against a different fixed code.
			return CodeTypePribenia.Equals("MAS9", StringComparison.InvariantCultureIgnoreCase);
		}

		#endregion

	}
}
