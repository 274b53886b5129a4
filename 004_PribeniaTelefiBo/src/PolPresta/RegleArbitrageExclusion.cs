using Pribenia.Telefi.Bo.PolPresta.Conditions;
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    /// <summary>
    /// Règle d'arbitrage code ape exclusion
    /// </summary>     
    [DataContract]
    public class RegleArbitrageExclusionCodeAPE : RegleArbitrage
    {
        /// <summary>
        /// Test de condition prestation code ape exclusion
        /// </summary>
        /// <param name="context">contexte</param>
        /// <returns>Retourne le resultat du test.</returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            // The comparison is ordinal and case-sensitive. A null code on both sides counts as
            // equal and so excludes the deal.
            if (!string.Equals(context.CodeApe, this.Code))
            {
                // Any code other than the excluded one passes.
                return true;
            }

            // The deal carries the excluded code.
            return false;
        }
        
    }

    /// <summary>
    /// Règle d'arbitrage marque exclusion
    /// </summary>    
    [DataContract]
    public class RegleArbitrageExclusionMarque : RegleArbitrage
    {
        /// <summary>
        /// Test de condition prestation marque exclusion
        /// </summary>
        /// <param name="context">contexte</param>
        /// <returns>Retourne le resultat du test.</returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            // The comparison is ordinal and case-sensitive. Two nulls count as equal, which
            // excludes the deal.
            if (!string.Equals(context.CodeMarque, this.Code))
            {
                // Any brand other than the excluded one passes.
                return true;
            }

            // The deal is for the excluded brand.
            return false;
        }
        
    }
}
