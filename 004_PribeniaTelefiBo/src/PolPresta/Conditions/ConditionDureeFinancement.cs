namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Passes when the financing duration lies within both bounds, inclusive. A missing bound
    /// fails.
    /// </summary>
    public class ConditionDureeFinancement : ConditionPrestation
    {
        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            // Duree comes from a nullable value on the quote, so reading it throws if no duration
            // is set.
            return BorneMini <= context.Duree && context.Duree <= BorneMaxi;
        }

        #endregion
    }
}
