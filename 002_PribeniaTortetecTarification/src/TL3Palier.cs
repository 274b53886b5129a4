/*
 * Exposes one tier of a schedule through ITL3Palier by forwarding reads and writes of periodicity,
 * due date type, period count, the MtCRDInitial and MtCRDFinal values, amount and period rate to
 * an underlying TL2Palier. Only the tier index is kept in this class. On top of that forwarding it
 * adds rounding of the amount on read and a present-value calculation over the tier's periods.
 */
using System;
using Pribenia.Tortetec.Financier;

namespace Pribenia.Tortetec.Tarification
{
    /// <summary>
    /// Classe TL3Palier implementant l'interface ITL3Palier
    /// </summary>
    [Serializable]
    public class TL3Palier : ITL3Palier
    {
        public EDonneePalier donneeRecherchee;
        /// <summary>
        /// Tier index held only by this wrapper; it is not passed to the TL2Palier.
        /// </summary>
        private int indPalier;
        private TL2Palier palier;

        public DueDate GetDueDate()
        {
            return palier.TypeDueDate;
        }

        public int GetPeriodicite()
        {
            return palier.Periodicite;
        }

        public void setPeriodicite(int valeur)
        {
            palier.Periodicite = valeur;
        }

        public int GetIndPalier()
        {
            return indPalier;
        }

        public void SetIndPalier(int valeur)
        {
            indPalier = valeur;
        }
        public int GetNbPeriode()
        {
            return palier.NbPeriode;
        }

        public void setNbPeriode(int valeur)
        {
            palier.NbPeriode = valeur;
        }

        public double GetMtCRDInitial()
        {
            return palier.MtCRDInitial;
        }

        public void setMtCRDInitial(double valeur)
        {
            palier.MtCRDInitial = valeur;
        }
        public double GetMtCRDFinal()
        {
            return palier.MtCRDFinal;
        }

        public void setMtCRDFinal(double valeur)
        {
            palier.MtCRDFinal = valeur;
        }
        /// <summary>
        /// Reads are rounded to 2 decimals with midpoints rounded away from zero; setMontant stores
        /// the unrounded value.
        /// </summary>
        public double GetMontant()
        {
            return MathExt.Round(palier.Montant, 2, MidpointRounding.AwayFromZero);
        }
        /// <summary>
        /// A null precision falls back to the same 2 decimals as the parameterless overload;
        /// otherwise the given number of decimals is used.
        /// </summary>
        public double GetMontant(int? precisionArrondiMnt)
        {
            if (precisionArrondiMnt != null)
            {
                return MathExt.Round(palier.Montant, precisionArrondiMnt.Value, MidpointRounding.AwayFromZero);
            }
            
            return MathExt.Round(palier.Montant, 2, MidpointRounding.AwayFromZero);
        }
        public void setMontant(double valeur)
        {
            palier.Montant = valeur;
        }
        public double GetTauxPeriode()
        {
            return palier.TauxPeriode;
        }

        public void setTauxPeriode(double valeur)
        {
            palier.TauxPeriode = valeur;
        }
        private int PrecisionArrondiTaux { get; set; }
        private int PrecisionArrondiMnt { get; set; }
        private int PrecisionArrondiTica { get; set; }

        /// <summary>
		/// Constructeur de la classe TL3Palier
		/// </summary>
		public TL3Palier()
        {
            // Creates an empty TL2Palier so every forwarded getter and setter has a target.
            palier = new TL2Palier();
        }

        public TL3Palier(TL2Palier _palier)
        {
            palier = _palier;
        }

        /// <summary>
        /// Present value of NbPeriode equal payments of Montant discounted at rate t per period:
        /// Montant·(1−(1+t)^−n)/t. For example, Montant 100, t 0.01 and n 12 give about 1125.51.
        /// The rate comes from the argument, not from the stored TauxPeriode. With t = 0 the
        /// expression is 0/0 and yields NaN.
        /// </summary>
        public double CalculerSLPA(double tauxperiode)
        {
            return ((palier.Montant * (1 - Math.Pow((1 + tauxperiode), (-palier.NbPeriode))))) / tauxperiode;
        }

        /// <summary>
        /// The requested value is computed entirely by the underlying TL2Palier.
        /// </summary>
        public void CalculerDonneePalier(EDonneePalier donnee)
        {
            palier.CalculerDonneePalier(donnee);
        }
    } // fin: classe TL3Palier

}
