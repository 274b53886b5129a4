using System;
using System.Collections.Generic;
using Pribenia.Tortetec.Financier;
using Pribenia.Tortetec.Financier.Exceptions;
using Pribenia.Tortetec.Tarification.Bo;

namespace Pribenia.Tortetec.Tarification
{
	/// <summary>
	/// Cette classe contrôle la progressivité d'une tarification
	/// </summary>
	public class TL3ControlProgressif {
		/// <summary>
		/// Liste des dépréciations du marché en cours de gestion
		/// </summary>
		public IList<DepreciationMarche> Depreciation { get; set; }

		/// <summary>
		/// Seuil a partir duquel le test de dépreciation sera déclaré en anomalie.
		/// </summary>
		public double Tolerance { get; set; }

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public TL3ControlProgressif() {
			// With a zero tolerance any negative gap, however small, raises the error.
			Tolerance = 0;
		}

		/// <summary>
		/// Constructeur avec paramétrage
		/// </summary>
		public TL3ControlProgressif(IList<DepreciationMarche> depreciation, double tolerance) {
			Depreciation	= depreciation;
			Tolerance		= tolerance;
		}

		/// <summary>
		/// Controle la tarification par rapport au statut progressif
		/// </summary>
		/// <param name="tarification"></param>
		public void Controler(TL3Tarification tarification) {
			// The schedule is built from the current Depreciation list, so it must be set before
			// this is called.
			TL3Echeancier echeancier = new TL3Echeancier(tarification, Depreciation);
			// Only a negative gap counts, and only when its absolute value strictly exceeds
			// Tolerance. With Tolerance 0.5, a gap of -0.6 throws and -0.5 passes.
			if (echeancier.EcartPourControlProgressif < 0 && Math.Abs(echeancier.EcartPourControlProgressif) > Tolerance) {
				throw new FinancierException("TAR_145", ENiveauGravite.Erreur, null, null);
			}
		}

	}
}
