/*
 * Contract for fee amounts: a total, a total actualised with a periodic rate and an integer
 * report, a per-period amount and the spreading applied.
 */
namespace Pribenia.Tortetec.Tarification
{
    public interface ITL3Frais
    {
        double GetMontantTotal();

        double GetMontantTotalActualise(double txPeriodique, int report);

        double GetMontantPeriode();

        int GetEtalementApplique();
    }
}
