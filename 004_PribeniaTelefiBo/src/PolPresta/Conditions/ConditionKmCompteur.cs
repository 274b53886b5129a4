using Pribenia.Telefi.Bo.Biens;

namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Passes when the odometer reading lies within the bounds, inclusive. Assets that are not
    /// motorised vehicles have no reading and fail.
    /// </summary>
    public class ConditionKmCompteur : ConditionPrestation
    {
        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            // Si le kilométrage n'est pas connu, la condition n'est pas respectée
            if (!context.KmCompteur.HasValue)
            {
                return false;
            }

            // A missing or unparsable bound fails the test.
            return BorneMini <= context.KmCompteur && BorneMaxi >= context.KmCompteur;
        }

        #endregion
    }
}
