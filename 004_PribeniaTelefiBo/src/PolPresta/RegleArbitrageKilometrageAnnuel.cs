using Pribenia.Telefi.Bo.PolPresta.Conditions;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    /// <summary>
    /// Règle d'arbitrage kilométrage annuel
    /// </summary>
    [DataContract]
    public class RegleArbitrageKilometrageAnnuel : RegleArbitrage
    {

        /// <summary>
        /// Test de condition prestation
        /// </summary>
        /// <param name="context">contexte</param>
        /// <returns>Retourne le resultat du test.</returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            // The yearly mileage must lie within the inclusive bounds. A null bound counts as 0.
            if (context.KTMA <= System.Convert.ToDouble(this.BorneMaxi)
                && context.KTMA >= System.Convert.ToDouble(this.BorneMini))
            {
                // The mileage lies within the range, bounds included.
                return true;
            }
            // The mileage is outside the range.
            return false;
        }
    }
}
