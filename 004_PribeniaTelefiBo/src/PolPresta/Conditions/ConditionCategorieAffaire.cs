namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Passes when the quote's business category code equals one of the configured values. The
    /// comparison is ordinal and case-sensitive.
    /// </summary>
    public class ConditionCategorieAffaire : ConditionPrestation
    {
        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            string val = context.CategorieAffaire;
            bool ret = false;

            // An empty Valeurs list never matches, so the condition fails. A null list throws.
            foreach (string codeCategorieAffaire in Valeurs)
            {
                if (codeCategorieAffaire == val)
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        #endregion
    }
}
