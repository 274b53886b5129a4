using Pribenia.Telefi.Bo.Biens;

namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Passes when the fiscal horsepower lies within the bounds, inclusive. Assets that are not
    /// motorised vehicles have none and fail.
    /// </summary>
    public class ConditionPuissanceFiscale : ConditionPrestation
    {
        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            // Si la puissance fiscale n'est pas connue, la condition n'est pas respectée
            if (!context.PuissanceFiscale.HasValue)
            {
                return false;
            }

            // A null bound makes the comparison false.
            return BorneMini <= context.PuissanceFiscale && BorneMaxi >= context.PuissanceFiscale;
        }

        #endregion
    }
}
