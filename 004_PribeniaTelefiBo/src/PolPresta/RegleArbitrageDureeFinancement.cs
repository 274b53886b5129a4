using Pribenia.Telefi.Bo.PolPresta.Conditions;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    /// <summary>
    /// Règle d'arbitrage durée de financement
    /// </summary>
    [DataContract]
    public class RegleArbitrageDureeFinancement : RegleArbitrage
    {
        /// <summary>
        /// Test de condition prestation
        /// </summary>
        /// <param name="context">contexte</param>
        /// <returns>Retourne le resultat du test.</returns>
        public override bool Tester(IConditionPrestationContext context)
        { 
            // Inclusive range check, for example a duration of 48 matches bounds 24 to 48. A null
            // bound counts as 0.
            if (context.Duree <= System.Convert.ToDouble(this.BorneMaxi)
                && context.Duree >= System.Convert.ToDouble(this.BorneMini))
            {
                // The duration lies within the range, bounds included.
                return true;
            }
            // The duration is outside the range.
            return false;
        }
    }
}
