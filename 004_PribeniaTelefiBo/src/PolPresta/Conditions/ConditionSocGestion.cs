namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Passes when the managing company code exactly matches one of the configured values. An empty
    /// list fails, and a null list throws.
    /// </summary>
    public class ConditionSocGestion : ConditionPrestation
    {
        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            string val = context.CodeSocieteGestion;
            bool ret = false;

            foreach (string socGestion in Valeurs)
            {
                if (socGestion == val)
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
