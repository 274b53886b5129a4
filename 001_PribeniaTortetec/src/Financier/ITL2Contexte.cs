namespace Pribenia.Tortetec.Financier
{
    /// <summary>
    /// Contexte d'un palier (taux, nombre de périodes, CRD, périodicité, type de paiement).
    /// </summary>
    public interface ITL2Contexte
    {
    }
}
