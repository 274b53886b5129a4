/*
 * Passes when the tiers sub-type code from the context appears exactly in the configured Valeurs
 * list.
 */
namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    public class ConditionCodeSousTypeTiers : ConditionPrestation
    {
        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            string val = context.CodeSousTypeTiers;

            // A tiers with no sub-type code fails the condition before the list is scanned.
            if (val == null)
            {
                return false;
            }

            bool ret = false;
            if (val != null)
            {
                // The match is exact and case-sensitive. An empty Valeurs list leaves ret false,
                // so the condition fails.
                foreach (string codeSousTypeTiers in Valeurs)
                {
                    if (codeSousTypeTiers == val)
                    {
                        ret = true;
                        break;
                    }
                }
            }

            return ret;
        }

        #endregion
    }
}
