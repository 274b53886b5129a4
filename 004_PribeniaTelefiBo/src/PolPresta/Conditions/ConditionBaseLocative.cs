namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Checks the rental base amount against the bounds, inclusive, but lets a quote through when
    /// that amount cannot be computed.
    /// </summary>
    public class ConditionBaseLocative : ConditionPrestation
    {
        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            // Si la base locative n'est pas connue, la condition est automatiquement remplie
            if (!context.MontantBaseLocative.HasValue)
            {
                return true;
            }

            // A null bound here still fails, because the lifted comparison with null is false.
            return BorneMini <= context.MontantBaseLocative && BorneMaxi >= context.MontantBaseLocative;
        }

        #endregion
    }
}
