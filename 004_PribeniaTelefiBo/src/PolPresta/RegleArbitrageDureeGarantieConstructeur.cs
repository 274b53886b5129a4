using Pribenia.Telefi.Bo.PolPresta.Conditions;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    /// <summary>
    /// Règle d'arbitrage durée de la garantie constructeur
    /// </summary>
    [DataContract]
    public class RegleArbitrageDureeGarantieConstructeur : RegleArbitrage
    {
        /// <summary>
        /// Test de condition prestation
        /// </summary>
        /// <param name="context">contexte</param>
        /// <returns>Retourne le resultat du test.</returns>
        public override bool Tester(IConditionPrestationContext context)
        { 
            // The warranty is read once and compared as a double against both bounds.
            int garantieConstructeur = context.GarantieConstructeur;

            // Inclusive range, and a null bound counts as 0.
            if (garantieConstructeur <= System.Convert.ToDouble(this.BorneMaxi)
                && garantieConstructeur >= System.Convert.ToDouble(this.BorneMini))
            {
                // The warranty lies within the range, bounds included.
                return true;
            }
            // The warranty is outside the range.
            return false;
        }
    }
}
