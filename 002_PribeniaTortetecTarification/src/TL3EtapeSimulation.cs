using System.Collections.Generic;
using Pribenia.Tortetec.Financier;

namespace Pribenia.Tortetec.Tarification
{
    /// <summary>
    /// Étape d'une simulation de valeur de rachat : l'évènement appliqué (aucun pour l'échéancier
    /// d'origine), l'échéance où il s'applique, son montant, la durée et les paliers qui en résultent.
    /// </summary>
    public class TL3EtapeSimulation
    {
        public EEvenement? typeEvenement;
        public int indiceEcheance;
        public double valeur;
        public int duree;
        public List<TL2Palier> Paliers;
    }
}
