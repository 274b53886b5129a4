using Pribenia.Telefi.Bo.PolPresta.Conditions;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    /// <summary>
    /// Règle d'arbitrage usage du bien
    /// </summary>
    [DataContract]
    public class RegleArbitrageUsageDuBien : RegleArbitrage
    {
        /// <summary>
        /// Test de condition prestation
        /// </summary>
        /// <param name="context">contexte</param>
        /// <returns>Retourne le resultat du test.</returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            // Compares against Usage, not Code. Exact ordinal match, and two nulls also match.
            if (string.Equals(context.CodeUsageBien, this.Usage))
            {
                // The asset's use matches the rule.
                return true;
            }

            // The use differs.
            return false;
        }
    }
}
