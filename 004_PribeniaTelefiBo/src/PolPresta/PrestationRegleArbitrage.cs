using Pribenia.Telefi.Bo.PolPresta.Conditions;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    /// <summary>
    /// Prestation for condition tests
    /// </summary>
    [DataContract(IsReference =  true, Namespace = "")]
    public class PrestationRegleArbitrage
    {
        /// <summary>
        /// Prestation
        /// </summary>
        [DataMember]
        public virtual Prestation Prestation { get; set; }

        /// <summary>
        /// Liste des règles d'arbitrage
        /// </summary>
        [DataMember]
        public virtual List<RegleArbitrage> ListeRegleArbitrage { get; set; }

        /// <summary>
        /// Teste si le contexte permet à la régle d'arbitrage de s'executer favorablement.
        /// </summary>
        /// <param name="context">Le context de test.</param>
        /// <returns>True si le contexte est compatible avec la règle, false sinon.</returns>
        public bool Tester(IConditionPrestationContext context)
        {
            // Stays false when the list only holds null rules.
            bool isMatching = false;

            // With no rules, the result depends on the service's own test alone.
            if(ListeRegleArbitrage == null || ListeRegleArbitrage.Count == 0)
            {
                // Throws if Prestation is null.
                isMatching = this.Prestation.Tester(context);
            }
            else
            {
                // Every non-null rule must pass: the first one that fails decides the result.
                foreach (RegleArbitrage regleArbitrage in ListeRegleArbitrage)
                {
                    // Null entries are skipped and leave the previous result unchanged.
                    if (regleArbitrage != null)
                    {
                        // The service's own test runs again for each rule.
                        isMatching = this.Prestation.Tester(context) && regleArbitrage.Tester(context);
                        if (!isMatching)
                        {
                            break;
                        }
                    }
                }
            }

            // False when the list has entries but all of them are null.
            return isMatching;
        }
    }
}
