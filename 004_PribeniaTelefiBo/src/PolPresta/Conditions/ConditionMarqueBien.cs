namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Classe qui implement la condition sur une marque de bien
    /// </summary>
    public class ConditionMarqueBien : ConditionPrestation
    {
        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            bool ret = false;

            // A null Valeurs list throws here.
            foreach (string v in Valeurs)
            {
                if (v == context.CodeMarque)
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        #endregion
    }
}
