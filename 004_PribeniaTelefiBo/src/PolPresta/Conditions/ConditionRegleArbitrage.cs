namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Base pour les condition sur les règles d'arbitrage
    /// </summary>
    public abstract class ConditionRegleArbitrage : ConditionPrestation
    {
        /// <summary>
        /// L'id du type de règle d'arbitrage (critère Arbitrage)
        /// </summary>
        public virtual long IdTypeRegleArbitrage { get; set; }
    }
}
