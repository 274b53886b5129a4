namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Passes when the asset's age at the start of financing lies within both bounds, inclusive. If
    /// that age is unknown, or either bound is missing or unparsable, the lifted comparison is
    /// false and the condition fails.
    /// </summary>
    public class ConditionAgeBien : ConditionPrestation
    {
        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            // Both bounds are required: a null BorneMini or BorneMaxi makes its comparison false.
            return BorneMini <= context.AgeBienDebutFinancement && BorneMaxi >= context.AgeBienDebutFinancement;
        }

        #endregion
    }
}
