using Pribenia.Telefi.Bo.PolPresta.Conditions;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    /// <summary>
    /// Règle d'arbitrage gamme
    /// </summary> 
    [DataContract]
    public class RegleArbitrageGamme : RegleArbitrage
    {       
        /// <summary>
        /// Test de condition prestation
        /// </summary>
        /// <param name="context">contexte</param>
        /// <returns>Retourne le resultat du test.</returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            // Both the range and the brand must match exactly, with an ordinal, case-sensitive
            // comparison.
            if (string.Equals(context.CodeGamme, this.Code) && string.Equals(context.CodeMarque, this.CodeMarque))
            {
                // The deal's range belongs to the rule's brand.
                return true;
            }

            // The range or the brand differs.
            return false;
        }
    }
}
