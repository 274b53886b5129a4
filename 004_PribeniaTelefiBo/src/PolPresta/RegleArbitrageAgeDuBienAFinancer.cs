using Pribenia.Telefi.Bo.PolPresta.Conditions;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    /// <summary>
    /// Règle d'arbitrage age du bien a financer
    /// </summary>
    [DataContract]
    public class RegleArbitrageAgeDuBienAFinancer : RegleArbitrage
    {
        /// <summary>
        /// Test de condition prestation
        /// </summary>
        /// <param name="context">contexte</param>
        /// <returns>Retourne le resultat du test.</returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            if (context.AgeBienDebutFinancement <= System.Convert.ToDouble(this.BorneMaxi)
                && context.AgeBienDebutFinancement >= System.Convert.ToDouble(this.BorneMini))
            {
                // The age lies within the range, bounds included.
                return true;
            }
            // The age is outside the range.
            return false;
        }
    }
}
