namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// This condition always fails, whatever the context or the configured values.
    /// </summary>
    public class ConditionCodeInterne : ConditionPrestation
    {
        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            // Any quote whose rules include this condition is rejected by it.
            return false;
        }

        #endregion
    }
}
