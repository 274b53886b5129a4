namespace Pribenia.Tortetec.Technique.Log
{
    /// <summary>
    /// Importance d'une exception
    /// </summary>
    public enum Criticity { HIGH, MEDIUM, LOW }
}
