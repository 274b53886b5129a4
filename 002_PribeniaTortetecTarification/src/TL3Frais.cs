/*
 * Models a fee made of a flat amount per period, a percentage of a base amount, or both, spread
 * over Etalement periods and clamped between MtMini and MtMaxi. GetMontantTotal computes the
 * clamped total and records whether clamping happened. GetMontantPeriode and
 * GetMontantTotalActualise build on that total, and GetFinPeriode builds on GetEtalementApplique.
 * The virtual EtalerDefaut does nothing here but runs on every Etalement change and at the end of
 * each constructor.
 */
using System;
using Pribenia.Tortetec.Financier;

namespace Pribenia.Tortetec.Tarification
{
	public class TL3Frais : ITL3Frais
	{
		private double mtAssiette;

		private int etalement;

		public double 				Taux				{ get; set; }
		public ETypeAssiette 		TypeAssiette		{ get; set; }
		/// <summary>
		/// The setter runs EtalerDefaut, so an override sees each new spread.
		/// </summary>
		public int					Etalement			{ get { return etalement; } set { etalement = value; EtalerDefaut(); } }
		public int 					EtalementMaxi		{ get; set; }
		public double 				MtMini				{ get; set; }
		public double 				MtMaxi				{ get; set; }
		public double				MtForfaitaire		{ get; set; }
		public double				MtAssiette			{ get { return mtAssiette; } set { mtAssiette = value; } }
		public int					DebutPeriode		{ get; set; }
		public bool					Lisse				{ get; set; }
		public string				Designation			{ get; set; }
		/// <summary>
		/// Vrai lorsque le dernier GetMontantTotal a ramené les frais à MtMini ou MtMaxi.
		/// </summary>
		public bool					FraisSontEcretes	{ get; private set; }
		public int					DureeMini			{ get; set; }
		public int					DureeMaxi			{ get; set; }

		/// <summary>
		/// Etalement and Taux stay 0 here, so GetMontantTotal returns 0 until a spread is set.
		/// </summary>
		public TL3Frais()
		{
			DebutPeriode	= 1;
			Lisse			= true;
			MtForfaitaire	= 0;
			MtMini			= 0;
			MtMaxi			= 999999;
			EtalerDefaut();
		}
		public TL3Frais(		double				_taux,				ETypeAssiette		_typeAssiette,
								int					_periodicite,		int					_etalement,
								int					_etalementMaxi,
								double				_mtMini,			double				_mtMaxi,			ETypeEcretementFrais	_typeEcretement,
								double				_mtForfaitaire,		int					_debutPeriode,		bool					_lisse) 	
		{
			Taux			= _taux;
			TypeAssiette	= _typeAssiette;
			Etalement		= _etalement;
			EtalementMaxi	= _etalementMaxi;
			MtMini			= _mtMini;
			MtMaxi			= _mtMaxi;
			MtForfaitaire	= _mtForfaitaire;
			DebutPeriode	= _debutPeriode;
			Lisse			= _lisse;
			EtalerDefaut();
		}
		public TL3Frais(		double				_taux,				ETypeAssiette		_typeAssiette,
								int					_periodicite,		int					_etalement,
								int					_etalementMaxi,
								double				_mtMini,			double				_mtMaxi,			ETypeEcretementFrais	_typeEcretement,
								double				_mtForfaitaire,		int					_debutPeriode,		bool					_lisse , int _dureeMini , int _dureeMaxi) 	
		{
			Taux			= _taux;
			TypeAssiette	= _typeAssiette;
			Etalement		= _etalement;
			EtalementMaxi	= _etalementMaxi;
			MtMini			= _mtMini;
			MtMaxi			= _mtMaxi;
			MtForfaitaire	= _mtForfaitaire;
			DebutPeriode	= _debutPeriode;
			Lisse			= _lisse;
			EtalerDefaut();
			// Set after EtalerDefaut, so that call still sees DureeMini and DureeMaxi at 0.
			DureeMini		= _dureeMini;
			DureeMaxi		= _dureeMaxi;
		}

		/// <summary>
		/// Etalement is left at 0, so this flat fee yields 0 from every amount method until
		/// Etalement is assigned.
		/// </summary>
		public TL3Frais(	bool _lisse, double _mtForfaitaire)
		{
			DebutPeriode	= 1;
			Lisse			= _lisse;
			MtForfaitaire	= _mtForfaitaire;
			MtMini			= 0;
			MtMaxi			= 999999;
			DureeMini		= 1;
			DureeMaxi		= 1;
			EtalerDefaut();
		}

		#region Outils
		private static double Puissance(double x, double y)
		{
			return Math.Pow(x, y);
		}
		#endregion

		/// <summary>
		/// For example, DebutPeriode 1 with a spread of 12 gives 13. Because it calls
		/// GetEtalementApplique, an override of that method moves the end period too.
		/// </summary>
		public virtual int			GetFinPeriode()
		{
			return DebutPeriode + GetEtalementApplique();
		}
		public virtual double		GetMontantTotal()
		{
			if (Etalement == 0)
			{
				FraisSontEcretes = false;
				return 0;
			}

			// The flat part counts once per period. For example, MtForfaitaire 10, Etalement 12,
			// mtAssiette 50000 and Taux 1.5 give 120 + 750 = 870.
			double mtFrais = Math.Round(/* Fixe */ MtForfaitaire * Etalement + /* Variable */ mtAssiette * Taux/100, 2);

			/// Implique qu'il faille analyser ensuite pour filtrer l'info avec les MtMini, MtMaxi
			FraisSontEcretes = mtFrais < MtMini || mtFrais > MtMaxi;
			// MtMaxi is checked last, so if MtMini is greater than MtMaxi the result is MtMaxi.
			// For example, 870 with MtMaxi 500 becomes 500 and sets FraisSontEcretes.
			if (mtFrais < MtMini)
			{
				mtFrais = MtMini;
			}
			if (mtFrais > MtMaxi)
			{
				mtFrais = MtMaxi;
			}

			return mtFrais;
		}
		public virtual double		GetMontantPeriode()
		{
			if (etalement == 0)
			{
				return 0;
			}

			// Calls GetMontantTotal, so it also refreshes FraisSontEcretes. For example, 870 over
			// 12 periods gives 72.5.
			return Math.Round(GetMontantTotal()/Etalement, 2);
		}
		public virtual int			GetEtalementApplique()
		{
			return Etalement;
		}
		public virtual double 		GetMontantTotalActualise(double txPeriodique, int report)
		{
			if (etalement == 0)
			{
				return 0;
			}
			// Discounts Etalement end-of-period payments at rate txPeriodique, each equal to the
			// unrounded total divided by Etalement, and negates the result of Financial.PV.
			return -Pribenia.Tortetec.Financier.Financial.PV(txPeriodique, Etalement, GetMontantTotal()/Etalement, 0, DueDate.EndOfPeriod);
		}
		/// <summary>
		/// The base fee never changes its spread and always reports false.
		/// </summary>
		public virtual bool			EtalerPlus(double montantFraisMax)
		{
			return false;
		}
		public virtual void 		EtalerDefaut()
		{
		}

		/// <summary>
		/// Starts from the parameterless constructor, so Designation, DureeMini, DureeMaxi and
		/// FraisSontEcretes are not taken from the source. Assigning Etalement in the initializer
		/// runs EtalerDefaut once more.
		/// </summary>
		public virtual TL3Frais Clone()
		{
			return new TL3Frais()
			{
				DebutPeriode	= this.DebutPeriode,
				Etalement		= this.Etalement,
				EtalementMaxi	= this.EtalementMaxi,
				Lisse			= this.Lisse,
				MtForfaitaire	= this.MtForfaitaire,
				MtMaxi			= this.MtMaxi,
				MtMini			= this.MtMini,
				Taux			= this.Taux,
				TypeAssiette	= this.TypeAssiette,
				MtAssiette		= this.MtAssiette
			};
		}
	}
}
