using System.Collections.Generic;

namespace Pribenia.Tortetec.Tarification
{
    /// <summary>
    /// Échéancier simulé : liste ordonnée de lignes.
    /// </summary>
    public class TL3SimuEcheancier
    {
        public List<TL3SimuEcheancierLigne> Echeancier { get; set; }

        public TL3SimuEcheancier()
        {
            Echeancier = new List<TL3SimuEcheancierLigne>();
        }

        /// <summary>
        /// Regroupe les lignes consécutives de même montant d'un même palier de la tarification et
        /// retire les lignes sans période.
        /// </summary>
        public void OptimiserEcheancier()
        {
            OptimiserEcheancierFD(0);
        }

        /// <summary>
        /// Comme OptimiserEcheancier, mais la première ligne de etalementFD périodes (l'étalement
        /// des frais de dossier) reste une ligne à part, même si son montant égale celui d'une
        /// voisine.
        /// </summary>
        public void OptimiserEcheancierFD(int etalementFD)
        {
            Echeancier.RemoveAll(l => l.NbPeriode <= 0);
            int indFD = etalementFD > 0 ? Echeancier.FindIndex(l => l.NbPeriode == etalementFD) : -1;
            int i = 1;
            while (i < Echeancier.Count)
            {
                TL3SimuEcheancierLigne precedente = Echeancier[i - 1];
                TL3SimuEcheancierLigne ligne = Echeancier[i];
                if (ligne.Montant == precedente.Montant && ligne.IndexPalier == precedente.IndexPalier && i != indFD && i - 1 != indFD)
                {
                    precedente.NbPeriode += ligne.NbPeriode;
                    precedente.MtCRDFinal = ligne.MtCRDFinal;
                    Echeancier.RemoveAt(i);
                    if (indFD > i)
                    {
                        indFD--;
                    }
                }
                else
                {
                    i++;
                }
            }
        }
    }
}
