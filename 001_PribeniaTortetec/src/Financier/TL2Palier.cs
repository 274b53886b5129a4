using System;
using Pribenia.Tortetec.Financier.Exceptions;

namespace Pribenia.Tortetec.Financier
{
    /// <summary>
    /// Classe contenant la liste des paliers
    /// </summary>
    public class TL2Palier : ITL2Palier
    {
        /// <summary>
        /// Taux de la période
        /// </summary>
        private double tauxPeriode;
        /// <summary>
        /// Nb palier
        /// </summary>
        private int nbPeriode;
        /// <summary>
        /// Montant de la période
        /// </summary>
        private double montant;
        /// <summary>
        /// Mt CRD initial
        /// </summary>
        private double mtCRDInitial;
        /// <summary>
        /// Mt CRD final
        /// </summary>
        private double mtCRDFinal;
        /// <summary>
        /// Type due date intérêt sur palier
        /// </summary>
        private DueDate typeDueDate;
        /// <summary>
        /// Périodicité de l'échéancier
        /// </summary>
        private int periodicite;
        /// <summary>
        /// Coefficient de périodicité dépendant du taux ou du produit
        /// </summary>
        private double coefPeriodicite;

        #region Propriété

        /// <summary>
        /// Taux de la période
        /// </summary>
        public double TauxPeriode
        {
            get { return tauxPeriode; }
            set { tauxPeriode = value; }
        }

        /// <summary>
        /// Nb palier
        /// </summary>
        public int NbPeriode
        {
            get { return nbPeriode; }
            set { nbPeriode = value; }
        }

        /// <summary>
        /// Montant de la période
        /// </summary>
        public double Montant
        {
            get { return montant; }
            set { montant = value; }
        }

        /// <summary>
        /// Mt CRD initial(pour le scrivener, c’est le dernier CRD(en reporté puisque c'est le seul acceptable))
        /// </summary>
        public double MtCRDInitial
        {
            get { return mtCRDInitial; }
            set { mtCRDInitial = value; }
        }

        /// <summary>
        /// Mt CRD final
        /// </summary>
        public double MtCRDFinal
        {
            get { return mtCRDFinal; }
            set { mtCRDFinal = value; }
        }

        /// <summary>
        /// Type due date intérêt sur palier
        /// </summary>
        public DueDate TypeDueDate
        {
            get { return typeDueDate; }
            set { typeDueDate = value; }
        }

        /// <summary>
        /// Périodicité du crédit
        /// </summary>
        public int Periodicite
        {
            get { return periodicite; }
            set { periodicite = value; }
        }

        /// <summary>
        /// Coefficient de périodicité dépendant du taux ou du produit
        /// </summary>
        public double CoefPeriodicite
        {
            get { return coefPeriodicite; }
            set { coefPeriodicite = value; }
        }
        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur vide du palier
        /// </summary>
        public TL2Palier()
        {
            // A coefficient of 1 is the neutral default; every constructor sets it.
            this.coefPeriodicite = 1;
        }

        /// <summary>
        /// Constructeur du palier lorsque Montant et CRD Initial sont recalculés
        /// </summary>
        /// <param name="_tauxPeriode"></param>
        /// <param name="_nbPeriode"></param>
        /// <param name="_mtCRDFinal"></param>
        /// <param name="_typeDueDate"></param>
        /// <param name="_periodicite"></param>
        public TL2Palier(double _tauxPeriode, int _nbPeriode, double _mtCRDFinal, DueDate _typeDueDate, int _periodicite)
        {
            this.tauxPeriode = _tauxPeriode;
            this.nbPeriode = _nbPeriode;
            this.mtCRDFinal = _mtCRDFinal;
            this.periodicite = _periodicite;
            this.typeDueDate = _typeDueDate;
            this.coefPeriodicite = 1;
        }

        /// <summary>
        /// Constructeur du palier lorsque Montant et CRD Initial ne sont pas recalculés
        /// </summary>
        /// <param name="_tauxPeriode"></param>
        /// <param name="_nbPeriode"></param>
        /// <param name="_montant"></param>
        /// <param name="_mtCRDInitial"></param>
        /// <param name="_mtCRDFinal"></param>
        /// <param name="_typeDueDate"></param>
        /// <param name="_periodicite"></param>
        public TL2Palier(double _tauxPeriode, int _nbPeriode, double _montant, double _mtCRDInitial, double _mtCRDFinal, DueDate _typeDueDate, int _periodicite)
        {
            this.tauxPeriode = _tauxPeriode;
            this.nbPeriode = _nbPeriode;
            this.montant = _montant;
            this.mtCRDInitial = _mtCRDInitial;
            this.mtCRDFinal = _mtCRDFinal;
            this.typeDueDate = _typeDueDate;
            this.periodicite = _periodicite;
            this.coefPeriodicite = 1;
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Calcul de la donnée associée
        /// </summary>
        /// <param name="donnee"></param>
        public void CalculerDonneePalier(EDonneePalier donnee)
        {
            switch (donnee)
            {
                case EDonneePalier.NBPERIODE :
                    // The period count is rounded half away from zero to a whole number. NPer
                    // throws when the inputs cannot be repaid.
                    this.NbPeriode = (int)Math.Round(Financial.NPer(this.TauxPeriode, this.Montant, -this.MtCRDInitial, this.MtCRDFinal, this.TypeDueDate), 0, MidpointRounding.AwayFromZero);
                    break;
                case EDonneePalier.MONTANT:
                    // This guards PaymentInternal, which would throw its own ArgumentException for
                    // fewer than one period.
                    if (this.NbPeriode == 0)
                    {
                        throw new FinancierException("TAR_76", ENiveauGravite.BLOQUANT, 0, ELimite.MINI);
                    }
                    // The initial CRD is negated so that it enters as money received and the
                    // payment comes out positive.
                    this.Montant = Financial.VPM(this.TauxPeriode, this.NbPeriode, -this.MtCRDInitial, this.MtCRDFinal, this.TypeDueDate);
                    break;
                case EDonneePalier.CRDFINAL:
                    // FV negates both amounts again, so a positive Montant and CRD give the CRD
                    // left at the end of the palier.
                    this.MtCRDFinal = Financial.FV(this.TauxPeriode, this.NbPeriode, this.Montant, -this.MtCRDInitial, this.TypeDueDate);
                    break;
                case EDonneePalier.CRDINITIAL:
                    // PV comes out with the opposite sign to Montant and MtCRDFinal, so it is
                    // negated to store a positive initial CRD.
                    this.MtCRDInitial = -Financial.PV(this.TauxPeriode, this.NbPeriode, this.Montant, this.MtCRDFinal, this.TypeDueDate);
                    break;
                case EDonneePalier.TAUXPERIODE :
                    // The zero guess makes the solver start from 0.033 per period.
                    this.TauxPeriode = Financial.Rate(this.NbPeriode, this.Montant, -this.MtCRDInitial, this.MtCRDFinal, this.TypeDueDate, 0);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Méthode permettant de calculer le SLPA pour un palier
        /// </summary>
        /// <param name="tauxperiode"></param>
        /// <returns></returns>
        public double CalculerSLPA(double tauxperiode)
        {
            // Present value of NbPeriode payments made at the end of each period. At a zero rate
            // it is the plain sum of the payments (the formula would divide by zero).
            if (tauxperiode == 0)
            {
                return this.Montant * this.NbPeriode;
            }
            return this.Montant * ((1 - Math.Pow(1 + tauxperiode, -this.NbPeriode)) / tauxperiode);
        }

        /// <summary>
        /// Méthode d'obtention du taux pour le palier
        /// </summary>
        /// <returns></returns>
        public double GetTauxPeriodique()
        {
            // The periodic rate times the periodicity gives a nominal annual rate, for example
            // 0.005 × 12 = 0.06, kept to 4 decimals (2 decimals of a percentage).
            return Math.Round(this.TauxPeriode * this.Periodicite, 4);
        }

        /// <summary>
        /// Contrôle du nombre de périodes et du CRD initial du palier
        /// </summary>
        private void Controler()
        {
            if (this.NbPeriode <= 0)
            {
                throw new FinancierException("TAR_76", ENiveauGravite.BLOQUANT, 0, ELimite.MINI);
            }
            if (this.MtCRDInitial <= 0)
            {
                throw new FinancierException("TAR_116", ENiveauGravite.BLOQUANT, 0, ELimite.MINI);
            }
        }

        /// <summary>
        /// Intérêt maxi du palier
        /// </summary>
        /// <returns></returns>
        public double GetInteretMaxi()
        {
            return Math.Round(this.MtCRDInitial * this.TauxPeriode, 2);
        }

        /// <summary>
        /// Retourne vrai ou non si c'est un anatociste ou non... En dehors du seuil de l'anatocisme.
        /// </summary>
        /// <returns></returns>
        public bool EstAnatociste()
        {
            // True when one period's interest on the initial CRD, rounded to the cent, is more
            // than the payment, so the payment does not cover the interest.
            return Math.Round((this.MtCRDInitial * this.TauxPeriode), 2) > montant;
        }

        #endregion

        /// <summary>
        /// Copies every value through the properties; no references are shared with the source.
        /// </summary>
        public TL2Palier Clone()
        {
            return new TL2Palier()
            {
                TauxPeriode = TauxPeriode,
                NbPeriode = NbPeriode,
                Montant = Montant,
                MtCRDInitial = MtCRDInitial,
                MtCRDFinal = MtCRDFinal,
                TypeDueDate = TypeDueDate,
                Periodicite= Periodicite,
                CoefPeriodicite = CoefPeriodicite
            };
        }
    }
}
