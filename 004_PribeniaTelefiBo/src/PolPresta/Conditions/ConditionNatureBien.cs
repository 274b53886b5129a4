namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Passes when the asset's nature code exactly matches a configured value. An empty list fails.
    /// </summary>
    public class ConditionNatureBien : ConditionPrestation
    {
        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            bool ret = false;

            // A null Valeurs list throws here.
            foreach (string v in Valeurs)
            {
                if (v == context.CodeNature)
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
