namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Passes when the asset's energy code is one of the configured values.
    /// </summary>
    public class ConditionEnergieBien : ConditionPrestation
    {
        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            // When the model or its energy is absent, this is an empty string, which matches only
            // an empty configured value.
            string val = context.CodeEnergie;
            bool ret = false;

            foreach (string codeEnergie in Valeurs)
            {
                if (codeEnergie == val)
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
