using Pribenia.Telefi.Bo.PolPresta.Conditions;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    /// <summary>
    /// Règle d'arbitrage segment du bien (mirerex)
    /// </summary>
    
    [DataContract]
    public class RegleArbitrageSegmentBienMIREREX : RegleArbitrage
    {
        /// <summary>
        /// Test de condition prestation
        /// </summary>
        /// <param name="context">contexte</param>
        /// <returns>Retourne le resultat du test.</returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            // Exact ordinal match on the MIREREX segment code. Two nulls also match.
            if (string.Equals(context.CodeSegmentMIREREX, this.Code))
            {
                // The asset is in the rule's segment.
                return true;
            }

            // The segment differs.
            return false;
        }
        
    }

    /// <summary>
    /// Règle d'arbitrage segment bien (prs)
    /// </summary>
     
    [DataContract]
    public class RegleArbitrageSegmentBienPRS : RegleArbitrage
    {
        /// <summary>
        /// Test de condition prestation
        /// </summary>
        /// <param name="context">contexte</param>
        /// <returns>Retourne le resultat du test.</returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            // Exact ordinal match on the PRS segment code. Two nulls also match.
            if (string.Equals(context.CodeSegmentPRS, this.Code))
            {
                // The asset is in the rule's segment.
                return true;
            }

            // The segment differs.
            return false;
        }
        
    }
}
