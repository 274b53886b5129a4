/*
 * Threshold tolerance levels numbered 1 to 4, not marked as a data contract.
 */
namespace Pribenia.Telefi.Bo.Tarification
{
    public enum ToleranceSeuil
    {
        Info = 1,
        Avertissement = 2,
        Erreur = 3,
        MontantHT = 4,
    }
}
