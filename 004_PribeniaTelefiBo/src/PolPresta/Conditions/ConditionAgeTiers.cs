namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Passes only when the whole age range of the customer, from AgeTiersMini to AgeTiersMaxi,
    /// fits inside the bounds.
    /// </summary>
    public class ConditionAgeTiers : ConditionPrestation
    {
        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            // The lower bound is checked against the youngest age and the upper bound against the
            // oldest. A missing bound fails the test.
            return BorneMini <= context.AgeTiersMini && context.AgeTiersMaxi <= BorneMaxi;
        }

        #endregion
    }
}
