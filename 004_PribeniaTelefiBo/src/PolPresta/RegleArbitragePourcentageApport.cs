/*
 * Accepts a context when its down payment, as a percentage of the tax-inclusive sale price, lies
 * within the rule's inclusive bounds.
 */
using Pribenia.Telefi.Bo.PolPresta.Conditions;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    /// <summary>
    /// Règle d'arbitrage pourcentage d'apport
    /// </summary>
    [DataContract]
    public class RegleArbitragePourcentageApport : RegleArbitrage
    {
        /// <summary>
        /// Test de condition prestation
        /// </summary>
        /// <param name="context">contexte</param>
        /// <returns>Retourne le resultat du test.</returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            double pourcentage = 0;
            // A zero or negative price leaves the percentage at 0 and avoids dividing by it.
            if (context.PrixVenteTtc > 0)
            {
                pourcentage = 100 * System.Convert.ToDouble(context.Apport) /
                              System.Convert.ToDouble(context.PrixVenteTtc);
            }


            // Example: apport 3000 on price 15000 gives 20, which passes bounds 10 to 30.
            if (pourcentage <= System.Convert.ToDouble(this.BorneMaxi)
                && pourcentage >= System.Convert.ToDouble(this.BorneMini))
            {
                return true;
            }
            return false;
        }
    }
}
