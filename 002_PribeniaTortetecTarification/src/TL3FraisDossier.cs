using System;
using Pribenia.Tortetec.Financier;

namespace Pribenia.Tortetec.Tarification
{
    /// <summary>
    /// Contrat de frais de dossier. L'étalement courant part de l'étalement par défaut et peut être
    /// allongé jusqu'à EtalementMaxi lorsque la part de frais par période dépasse la marge de
    /// l'échéance.
    /// </summary>
    public class TL3FraisDossier : TL3Frais
    {
        private int etalementCourant;

        public ETypeEcretementFrais TypeEcretement { get; set; }

        /// <summary>
        /// Nombre de périodes sur lesquelles les frais sont actuellement étalés.
        /// </summary>
        public int EtalementCourant
        {
            get { return etalementCourant; }
        }

        public int GetEtalementCourant()
        {
            return etalementCourant;
        }

        public override int GetEtalementApplique()
        {
            return etalementCourant;
        }

        /// <summary>
        /// Revient à l'étalement par défaut.
        /// </summary>
        public override void EtalerDefaut()
        {
            etalementCourant = Etalement;
        }

        /// <summary>
        /// Allonge l'étalement d'une période lorsque les frais par période dépassent montantFraisMax
        /// et que l'étalement maxi n'est pas atteint. Retourne vrai si l'étalement a changé.
        /// </summary>
        public override bool EtalerPlus(double montantFraisMax)
        {
            if (etalementCourant <= 0 || etalementCourant >= EtalementMaxi)
            {
                return false;
            }
            if (GetMontantPeriode() <= montantFraisMax)
            {
                return false;
            }
            etalementCourant++;
            return true;
        }

        public override double GetMontantPeriode()
        {
            if (etalementCourant == 0)
            {
                return 0;
            }
            return Math.Round(GetMontantTotal() / etalementCourant, 2);
        }

        /// <summary>
        /// Valeur actuelle des frais étalés sur l'étalement courant, payés en fin de période.
        /// </summary>
        public override double GetMontantTotalActualise(double txPeriodique, int report)
        {
            if (etalementCourant == 0)
            {
                return 0;
            }
            return -Financial.PV(txPeriodique, etalementCourant, GetMontantTotal() / etalementCourant, 0, DueDate.EndOfPeriod);
        }

        public new TL3FraisDossier Clone()
        {
            return new TL3FraisDossier()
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
                MtAssiette		= this.MtAssiette,
                TypeEcretement	= this.TypeEcretement
            };
        }
    }
}
