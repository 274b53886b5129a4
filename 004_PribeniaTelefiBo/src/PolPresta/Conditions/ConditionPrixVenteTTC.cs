namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Passes when the price including tax lies within the bounds, inclusive. A missing bound
    /// fails.
    /// </summary>
    public class ConditionPrixVenteTTC : ConditionPrestation
    {
        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            return BorneMini <= context.PrixVenteTtc && context.PrixVenteTtc <= BorneMaxi;
        }

        #endregion
    }
}
