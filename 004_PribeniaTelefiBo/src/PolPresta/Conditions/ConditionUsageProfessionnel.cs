namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// ValeurInf holds "O" or "N". Any other value, including null, makes the condition fail.
    /// </summary>
    public class ConditionUsageProfessionnel : ConditionPrestation
    {
        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            // valeur de la condition depuis la base
            // = O, le bien utilisé est à usage professionnel
            if (ValeurInf == "O")
            {
                // With "N", only a private-use asset passes. Any other usage code fails under both
                // settings.
                return context.CodeUsageBien == "F"; // F = Bien à usage professionnel
            }

            // sinon , le bien utilisé n'est pas a usage professionnel
            return ValeurInf == "N" && context.CodeUsageBien == "P"; // P = Bien à usage particulier
        }

        #endregion
    }
}
