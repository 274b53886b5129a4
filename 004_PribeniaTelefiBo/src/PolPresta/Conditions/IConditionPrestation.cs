namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Condition d'application d'une prestation
    /// </summary>
    public interface IConditionPrestation
    {
        /// <summary>
        /// Teste si la condition est remplie dans le contexte donné
        /// </summary>
        bool Tester(IConditionPrestationContext context);
    }
}
