using System;

namespace Pribenia.Tortetec.Tarification
{
    /// <summary>
    /// Ligne d'un échéancier simulé : NbPeriode échéances de Montant.
    /// </summary>
    public class TL3SimuEcheancierLigne
    {
        public double MntPrixAchat { get; set; }
        public double Montant { get; set; }
        public int NbPeriode { get; set; }
        public double MtCRDInitial { get; set; }
        public double MtCRDFinal { get; set; }
        public double TauxPeriode { get; set; }

        /// <summary>
        /// Index du palier de la tarification dont la ligne fait partie (-1 pour le premier loyer d'une location).
        /// </summary>
        public int IndexPalier { get; set; }

        /// <summary>
        /// Échéance rapportée au prix d'achat, à 6 décimales (1500 / 30000 donne 0,05).
        /// </summary>
        public double PerEch
        {
            get { return Math.Round(Montant / MntPrixAchat, 6); }
        }

        public TL3SimuEcheancierLigne(double _mntPrixAchat, double _montant, int _nbPeriode)
        {
            MntPrixAchat = _mntPrixAchat;
            Montant = _montant;
            NbPeriode = _nbPeriode;
        }
    }
}
