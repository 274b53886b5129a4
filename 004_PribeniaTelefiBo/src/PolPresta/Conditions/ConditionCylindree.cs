using Pribenia.Telefi.Bo.Biens;

namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Engine size limits apply only to market "M". Every other market passes without any check.
    /// </summary>
    public class ConditionCylindree : ConditionPrestation
    {
        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            // Order matters here. The market test comes first, so a quote outside market "M"
            // passes even with no engine size, for example a non-motorised asset.
            if (context.CodeMarche != "M")
            {
                return true;
            }

            // Si la cylindrée n'est pas connue, la condition n'est pas remplie
            if (!context.Cylindree.HasValue)
            {
                return false;
            }

            // Inclusive bounds. A null bound makes the comparison false.
            return BorneMini <= context.Cylindree && BorneMaxi >= context.Cylindree;
        }

        #endregion
    }
}
