namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Passes when the customer's APE code is in the configured list. Customers with no APE code
    /// always fail.
    /// </summary>
    public class ConditionCodeAPE : ConditionPrestation
    {
        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            string val = context.CodeApe;
            bool ret = false;

            // The context gives null for customer kinds that carry no APE code.
            if (val == null)
            {
                return false;
            }

            // An empty list matches nothing, so the condition fails.
            foreach (string codeApeTest in Valeurs)
            {
                if (codeApeTest == val)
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
