namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Exclusion list. Passes when the customer's APE code is not listed, but a missing APE code
    /// fails rather than passes.
    /// </summary>
    public class ConditionCodeAPEExclusion : ConditionPrestation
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

            // A null code is treated as not eligible, which is unlike the usual exclusion logic.
            if (val == null)
            {
                return false;
            }

            // If Valeurs is empty, every non-null code passes.
            foreach (string codeApeTest in Valeurs)
            {
                // Cas d'un code exclus --> condition non respectée
                if (codeApeTest == val)
                {
                    return false;
                }
            }

            // --> condition respectée
            return true;
        }

        #endregion
    }
}
