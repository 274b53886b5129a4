namespace Pribenia.Tortetec.Tarification
{
    /// <summary>
    /// Proportion d'un palier par rapport à l'échéance de base : échéance du palier = échéance de
    /// base × CoeffPal + MntFixe, sur NbPal périodes.
    /// </summary>
    public class TL3RatioPalier
    {
        public double CoeffPal { get; set; }

        public double MntFixe { get; set; }

        public int NbPal { get; set; }

        /// <summary>
        /// Diviseur du taux annuel pour obtenir le taux de la période (12 en mensuel).
        /// </summary>
        public int NbMoisParPeriode { get; set; }

        public TL3RatioPalier(double _coeffPal, double _mntFixe, int _nbPal)
            : this(_coeffPal, _mntFixe, _nbPal, 12)
        {
        }

        public TL3RatioPalier(double _coeffPal, double _mntFixe, int _nbPal, int _nbMoisParPeriode)
        {
            CoeffPal = _coeffPal;
            MntFixe = _mntFixe;
            NbPal = _nbPal;
            NbMoisParPeriode = _nbMoisParPeriode;
        }
    }
}
