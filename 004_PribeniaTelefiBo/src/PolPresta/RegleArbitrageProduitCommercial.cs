using Pribenia.Telefi.Bo.PolPresta.Conditions;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    /// <summary>
    /// Règle d'arbitrage produit commercial
    /// </summary>
    [DataContract]
    public class RegleArbitrageProduitCommercial : RegleArbitrage
    {
        /// <summary>
        /// Test de condition prestation
        /// </summary>
        /// <param name="context">contexte</param>
        /// <returns>Retourne le resultat du test.</returns>
        public override bool Tester(IConditionPrestationContext context)
        { 
            // Exact ordinal match on the product code. Two nulls also match.
            if (string.Equals(context.CodeProduitCommercial, this.Code))
            {
                // The deal uses the rule's product.
                return true;
            }

            // The product differs.
            return false;
        }
       
    }
}
