namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Passes when the quote's network code exactly matches one of the configured values. An empty
    /// list fails, and a null list throws.
    /// </summary>
    public class ConditionReseau : ConditionPrestation
    {
        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            string val = context.CodeReseau;
            bool ret = false;

            foreach (string reseau in Valeurs)
            {
                if (reseau == val)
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
