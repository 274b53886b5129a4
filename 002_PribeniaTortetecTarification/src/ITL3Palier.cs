namespace Pribenia.Tortetec.Tarification
{
    /// <summary>
    /// Palier de tarification de niveau 3, enveloppe d'un palier de niveau 2.
    /// </summary>
    public interface ITL3Palier
    {
    }
}
