namespace Pribenia.Tortetec.Tarification
{
    /// <summary>
    /// Ligne du tableau de décompte : échéance numEch, sa part d'intérêts et d'amortissement, le
    /// capital restant dû après paiement et les valeurs de rachat à cette date.
    /// </summary>
    public class TL3Decompte
    {
        public int numEch;
        public double echeance;
        public double interet;
        public double frais;
        public double amortissement;
        public double crd;
        /// <summary>
        /// Valeur de rachat de l'échéancier d'origine.
        /// </summary>
        public double rachatInitial;
        /// <summary>
        /// Valeur de rachat après le dernier évènement simulé.
        /// </summary>
        public double rachatApresEvenement;
        /// <summary>
        /// Valeur de rachat réglementaire (indemnité de remboursement anticipé comprise).
        /// </summary>
        public double rachatScrivener;
        /// <summary>
        /// Cote du bien à cette échéance, en pourcentage du prix d'achat.
        /// </summary>
        public double valArgus;
        /// <summary>
        /// Taux nominal annuel en pourcentage.
        /// </summary>
        public double taux;

        public TL3Decompte(int _numEch, double _echeance, double _interet, double _frais, double _amortissement,
                           double _crd, double _rachatInitial, double _rachatApresEvenement, double _taux)
        {
            numEch = _numEch;
            echeance = _echeance;
            interet = _interet;
            frais = _frais;
            amortissement = _amortissement;
            crd = _crd;
            rachatInitial = _rachatInitial;
            rachatApresEvenement = _rachatApresEvenement;
            taux = _taux;
        }
    }
}
