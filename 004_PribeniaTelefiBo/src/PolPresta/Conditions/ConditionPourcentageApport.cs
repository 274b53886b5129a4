using System;

namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Condition basée sur le pourcentage d'apport
    /// </summary>
    public class ConditionPourcentageApport : ConditionPrestation
    {
        #region Fonction Public

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> </param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            double pourcentageApport = 0d;
            // When the price is zero or negative, the percentage stays 0 instead of dividing by
            // zero.
            if(context.PrixVenteTtc > 0)
            {
                pourcentageApport = (100 * (Convert.ToDouble(context.Apport)) / (Convert.ToDouble(context.PrixVenteTtc)));
            }           
            if (pourcentageApport <= Convert.ToDouble(BorneMaxi) && pourcentageApport >= Convert.ToDouble(BorneMini))
            {
                return true;
            }
            return false;
        }

        #endregion        
    }
}
