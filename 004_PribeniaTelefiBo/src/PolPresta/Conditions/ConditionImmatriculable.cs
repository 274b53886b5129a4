namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Passes only when "IMMA" is among the configured values and the asset can be registered.
    /// </summary>
    public class ConditionImmatriculable : ConditionPrestation
    {
        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public override bool Tester(IConditionPrestationContext context)
        {
            // S'il faut que le bien soit immatriculable
            // C'est à dire en fait que le bien n'est pas un VHO
            foreach (string valeur in Valeurs)
            {
                // Values other than "IMMA" are ignored. An empty list, or a non-registrable asset,
                // always fails.
                if (valeur == "IMMA" && context.BienImmatriculable)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion
    }
}
