namespace Pribenia.Tortetec.Tarification
{
    /// <summary>
    /// Demande de tarification de niveau 3 (produit, structure, montants, plages de taux).
    /// </summary>
    public interface ITL3Demande
    {
    }
}
