/*
 * Fails when the asset's brand code is one of the excluded codes in Valeurs, and passes otherwise.
 */
using System;
namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    public class ConditionExclusionMarque : ConditionPrestation
    {
        #region Fonction Public
        public override bool Tester(IConditionPrestationContext context)
        {
            // on considère que si aucun critère défini on valide la condition
            if (this.Valeurs == null || this.Valeurs.Count == 0)
            {
                // With no excluded codes configured, nothing is excluded, so the condition passes.
                return true;
            }

            var codeMarque = context.CodeMarque;

            foreach (var code in this.Valeurs)
            {
                // The comparison is ordinal, so "ABC" and "abc" count as different brands. A null
                // brand code only equals a null entry.
                if (String.Equals(codeMarque, code, StringComparison.Ordinal))
                {
                    return false;
                }
            }

            return true;

        }
        #endregion
    }
}
