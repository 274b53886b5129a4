namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Passes when the gross vehicle weight lies within the bounds, inclusive. An unknown weight
    /// fails.
    /// </summary>
    public class ConditionPtac : ConditionPrestation
    {
        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            // Si le PTAC n'est pas connu, la condition n'est pas respectée
            if (!context.Ptac.HasValue)
            {
                return false;
            }

            // A null bound makes the comparison false.
            return BorneMini <= context.Ptac && BorneMaxi >= context.Ptac;
        }

        #endregion
    }
}
